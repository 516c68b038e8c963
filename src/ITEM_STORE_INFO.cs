/*
 * Maps each store item type to the scene action that carries it out, either as the action class's
 * simple name or as a new instance. The two switches list the same thirteen types with matching
 * classes, so a new item type must be added to both; a type missing from a switch yields null.
 */
using UnityEngine;

public static class ITEM_STORE_INFO {

	
	/// <summary>
	/// Returns only the type's simple Name, without a namespace; for example, Maquina_Moeda gives
	/// the name of GoldMachineAction, and no instance is created.
	/// </summary>
	public static string GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType type){

		switch (type) {
			
		case StoreObjectController.ObjectType.Remedio:
			return typeof(RemedioAction).Name;
		case StoreObjectController.ObjectType.Kit_Socorros:
			return typeof(KitRemedioAction).Name;
		case StoreObjectController.ObjectType.Desfibrilador:
			return typeof(DesfibriladorAction).Name;
		case StoreObjectController.ObjectType.Bolsa_Pequena:
			return typeof(BolsaSanguePequenaAction).Name;
		case StoreObjectController.ObjectType.Bolsa_Grande:
			return typeof(BolsaSangueGrandeAction).Name;
		case StoreObjectController.ObjectType.Maquina_Moeda:
			return typeof(GoldMachineAction).Name;
		case StoreObjectController.ObjectType.Colete_Robusto:
			return typeof(ColeteRobustoAction).Name;
		case StoreObjectController.ObjectType.Colete_Simples:
			return typeof(ColeteSimplesAction).Name;
		case StoreObjectController.ObjectType.Vacina_Zumbi:
			return typeof(VacinaAntiZumbiAction).Name;
		case StoreObjectController.ObjectType.Potencializador_Arma:
			return typeof(GunPotentiatorAction).Name;
		case StoreObjectController.ObjectType.Replicador_Score:
			return typeof(ReplicadorScoreAction).Name;
		case StoreObjectController.ObjectType.Super_Velocidade:
			return typeof(SuperVelocityAction).Name;
		case StoreObjectController.ObjectType.Construtor_Primeira:
			return typeof(FirstBuilderAction).Name;
		}
		
		// Reached by every ObjectType not listed above, so callers get null rather than an
		// exception.
		return null;
	}
	
	/// <summary>
	/// Builds a new action object on each call, so two items never share an instance; every class
	/// returned must derive from ItemSceneBase for this to compile.
	/// </summary>
	public static ItemSceneBase GET_ACTION_INSTANCE_ITEM_NAME(StoreObjectController.ObjectType type){

		switch (type) {
			
		case StoreObjectController.ObjectType.Remedio:
			return new RemedioAction();
		case StoreObjectController.ObjectType.Kit_Socorros:
			return new KitRemedioAction();
		case StoreObjectController.ObjectType.Desfibrilador:
			return new DesfibriladorAction();
		case StoreObjectController.ObjectType.Bolsa_Pequena:
			return new BolsaSanguePequenaAction();
		case StoreObjectController.ObjectType.Bolsa_Grande:
			return new BolsaSangueGrandeAction();
		case StoreObjectController.ObjectType.Maquina_Moeda:
			return new GoldMachineAction();
		case StoreObjectController.ObjectType.Colete_Robusto:
			return new ColeteRobustoAction();
		case StoreObjectController.ObjectType.Colete_Simples:
			return new ColeteSimplesAction();
		case StoreObjectController.ObjectType.Vacina_Zumbi:
			return new VacinaAntiZumbiAction();
		case StoreObjectController.ObjectType.Potencializador_Arma:
			return new GunPotentiatorAction();
		case StoreObjectController.ObjectType.Replicador_Score:
			return new ReplicadorScoreAction();
		case StoreObjectController.ObjectType.Super_Velocidade:
			return new SuperVelocityAction();
		case StoreObjectController.ObjectType.Construtor_Primeira:
			return new FirstBuilderAction();
		}
		
		// The types that give null here are the same ones that give null from
		// GET_ACTION_ITEM_NAME.
		return null;
	}

}
