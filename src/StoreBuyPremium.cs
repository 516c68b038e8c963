/*
 * Grants what a premium product id buys to a user profile: fixed gold for gold packs, bundles of
 * store items plus gold or score for kits, and an advertising reset for the remove-ads products.
 * It does not save the profile; PremiumBillingController saves it after each call.
 */
using UnityEngine;

public class StoreBuyPremium {
	
	//STORE
	private static StoreBuyPremium instance = null;
	/// <summary>
	/// Created lazily on the first call and shared afterwards; the class holds no state of its own.
	/// </summary>
	public static StoreBuyPremium getInstance(){
		if(instance == null){
			instance = new StoreBuyPremium();
		}
		return instance;
	}
	
	/// <summary>
	/// Ids are compared by string value against the Billing.Items constants in order, and an id
	/// matching none grants nothing and raises no error; for example, GOLD_35000 adds 35000 gold
	/// through sumGoldWithoutAccumulate.
	/// </summary>
	public void applyPremium(string id, GALRORAProfile.UserProfile profile){
		if(id == Billing.Items.GOLD_10000){
			profile.sumGoldWithoutAccumulate(10000);
		}else if(id == Billing.Items.GOLD_20000){
			profile.sumGoldWithoutAccumulate(20000);
		}else if(id == Billing.Items.GOLD_35000){
			profile.sumGoldWithoutAccumulate(35000);
		}else if(id == Billing.Items.GOLD_50000){
			profile.sumGoldWithoutAccumulate(50000);
		}else if(id == Billing.Items.GOLD_75000){
			profile.sumGoldWithoutAccumulate(75000);
		}else if(id == Billing.Items.GOLD_100000){
			profile.sumGoldWithoutAccumulate(100000);
		}else if(id == Billing.Items.GOLD_150000){
			profile.sumGoldWithoutAccumulate(150000);
		}else if(id == Billing.Items.GOLD_200000){
			profile.sumGoldWithoutAccumulate(200000);
		}else if(id == Billing.Items.GOLD_250000){
			profile.sumGoldWithoutAccumulate(250000);
		}else if(id == Billing.Items.GOLD_500000){
			profile.sumGoldWithoutAccumulate(500000);
		}else if(id == Billing.Items.INVESTMENT_KIT){
			//Add maquina MOEDA  x1, gold 20K
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Maquina_Moeda, profile, 2);
			profile.sumGoldWithoutAccumulate(20000);
		}else if(id == Billing.Items.LEARN_KIT){
			//Add replicador  x1, score 25K, conquista
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Replicador_Score, profile, 2);
			profile.sumScore(25000);
		}else if(id == Billing.Items.MEDIC_KIT){
			//Add remédio x5, k.socorro x3, desf x1, bolsa pequena 3, bolsa grande 2
			StoreBuySystem.getInstance().giveMeUniqueUseItem(StoreObjectController.ObjectType.Remedio, profile, 5);
			StoreBuySystem.getInstance().giveMeUniqueUseItem (StoreObjectController.ObjectType.Kit_Socorros, profile, 3);
			StoreBuySystem.getInstance().giveMeUniqueUseItem (StoreObjectController.ObjectType.Desfibrilador, profile, 1);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Bolsa_Pequena, profile, 3);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Bolsa_Grande, profile, 2);
		}else if(id == Billing.Items.RUNNER_KIT){
			//Add super vel x2, colete x1, vacina 1, potencializador 1
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Super_Velocidade, profile, 2);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Colete_Robusto, profile, 1);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Vacina_Zumbi, profile, 1);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Potencializador_Arma, profile, 1);
		}else if(id == Billing.Items.DEFENSIVE_KIT){
			//Add Cosntrur primeira x2, colete x1, vacina 1, potencializador 1
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Construtor_Primeira, profile, 2);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Colete_Robusto, profile, 1);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Vacina_Zumbi, profile, 1);
			StoreBuySystem.getInstance().giveMeDurationItem(StoreObjectController.ObjectType.Potencializador_Arma, profile, 1);
		}else if(id == Billing.Items.REMOVE_ADS){
			//REMOVE AS PROPAGANDAS! \m/
			AdvertisingFactory.getInstance().reset(UserProfilerLoader.instance.getUserProfile ());
		}else if(id == Billing.Items.REMOVE_ADS_20000){
			// The two bundled variants add their gold before resetting advertising, while plain
			// REMOVE_ADS only resets it.
			profile.sumGoldWithoutAccumulate(20000);
			// reset receives the profile from UserProfilerLoader, not the profile parameter.
			AdvertisingFactory.getInstance().reset(UserProfilerLoader.instance.getUserProfile ());
		}else if(id == Billing.Items.REMOVE_ADS_100000){
			profile.sumGoldWithoutAccumulate(100000);
			AdvertisingFactory.getInstance().reset(UserProfilerLoader.instance.getUserProfile ());
		}
	}
}
