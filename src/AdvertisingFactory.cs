/*
 * Lazily created singleton that hands out the current IADSOperations: EmptyOperations while ads
 * are removed and DefaultOperations otherwise, chosen by reset from the profile's purchases.
 */
using UnityEngine;

public class AdvertisingFactory {


//##########################################################
	private AdvertisingFactory(){

	}
	private static AdvertisingFactory instance = null;

	private IADSOperations operation = new EmptyOperations();

	public static AdvertisingFactory getInstance(){
		if(instance == null){			
			
			instance = new AdvertisingFactory();			
		}
		
		return instance;
	}
//##########################################################



	private bool hasRemoveADS = true;


	/// <summary>
	/// hasRemoveADS starts true with EmptyOperations, so the first reset for a profile without any
	/// remove-ads purchase switches to DefaultOperations; test builds return early and keep
	/// EmptyOperations.
	/// </summary>
	public void reset(GALRORAProfile.UserProfile profile){
		
		if(MetadataContainer.GAME_VERSION_ID == VERSION_ID.TESTE){
			Debug.LogError("########### --> ATENCAO, VERSAO DE TESTES SEM PROPAGANDA !!!!!!!");
			return;
		}

		bool localHasRemoveADS = profile.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS)
			||  profile.getPurchasesSearcher().ContainsKey (Billing.Items.REMOVE_ADS_20000) 
				|| profile.getPurchasesSearcher().ContainsKey (Billing.Items.REMOVE_ADS_100000);		
		
		Debug.Log("-->ADS RESET OPERATION hasRemoveADS=" + hasRemoveADS + ", localHasRemoveADS="+localHasRemoveADS);

		// Implementations are swapped only when the purchase state changes, so repeated resets
		// keep the same operations object and its loaded banner.
		if(localHasRemoveADS != hasRemoveADS){

			hasRemoveADS = localHasRemoveADS;

			if(hasRemoveADS){

				operation.destroyBanner();
				operation = new EmptyOperations();

			}
			else{

				operation.destroyBanner();

				bool s = operation.isBannerVisible();

				operation = new DefaultOperations();

				if(s){
					operation.showBanner();
				}
			} //FIM else troca
		}//FIM IF s != r

	}//FIM RESET

	
	
	
	public IADSOperations getOperation(){

		return operation;
	}
}
