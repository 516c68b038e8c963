/*
 * Drives the premium store tab, from loading the billing inventory to granting purchases.
 * onClickPremium starts a run; Update waits for the connection check and the inventory query
 * answered in notify(BGSQuery), then loadPremiumData saves the local data and redraws. A purchase
 * runs through startPurchaseFlow and notify(BGSPurchase), and consumables also go through
 * notify(BGSConsume). Each of these ends in finalizePurchaseFlow, and failures restart the
 * synchronism service.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PremiumBillingController : MonoBehaviour, QueryBillingListener, ConsumeBillingListener, PurchaseBillingListener, 
LoadingCancelDialogListener, GameDialogListener {
	public InternetTestService serviceIe;
	public InAppBillingService inAppService;
	public InAppBillingSynchronismService sincService;

	private Inventory inventory;
	/// <summary>
	/// Set only by notify(BGSQuery), whether or not the answer was valid; onClickPremium clears it
	/// when a reload is needed.
	/// </summary>
	private bool inventoryLoaded;
	private bool running;
	/// <summary>
	/// Limits Update to one queued inventory query per run; resetValues clears it.
	/// </summary>
	private bool inventoryActionAdded;
	private LoadingCancelDialog dialog;
	private InApp.InAppBillingLocalData localInv;
	private float currWait;
	private bool outOfDate;
	/// <summary>
	/// 0 before any load, 1 after an incomplete one and 2 after a complete one; once it is 2, later
	/// runs skip rewriting the local data.
	/// </summary>
	private byte lastRunning;
	private LoadingGeneralDialog purchaseDialog;

	//CONFIGS
	public float minWaitTime = 1.0f;
	
	public static PremiumBillingController instance = null;
	// Use this for initialization
	void Awake () {
		instance = this;
		localInv = InApp.InAppBillingLocalData.recoveryData ();
		sincService.setIabData (localInv);
	}

	void Start () {
	}
	
	public void startSynchronismService(){
		sincService.startTimer ();
	}

	private void resetValues(){
		currWait = 0.0f;
		inventoryActionAdded = false;
	}

	// Update is called once per frame
	void Update () {
		if (running) {
			currWait += Time.deltaTime;
			// outOfDate is recomputed from false each frame; no connection or a missing inventory
			// marks the run incomplete.
			outOfDate = false;
			if (StoreSystemController.instance.getStoreConnection() != StoreConnection.NOT_VERIFIED_YET) {
				if(StoreSystemController.instance.getStoreConnection() == StoreConnection.NO_CONNECTION){
					//SEM CONEXAO
					outOfDate = true;
				}
				if(inventoryLoaded){
					//Ja carregou a informacao
					if(inAppService.hasQueueExecution ()){
						//AGUARDE TERMINO DA EXECUCAO
						Debug.Log("Aguardando execucao do servico IAB");
					}else{
						//PROSSEGA PARA A CARGA DOS DADOS
						if(inventory == null){
							Debug.Log("Dados nao carregados");
							outOfDate = true;
						}
						// Runs once the query has answered and the billing queue is empty; it
						// clears running, which ends this loop.
						loadPremiumData ();
					}
				}else{
					//AGUARDE A CARGA DOS DADOS
					Debug.Log("Carregando dados");
				}
			}else{
				//AGUARDE A CARGA DA CONEXAO
				Debug.Log("Verificando conexao com a internet");
			}

			// Queued once per run while no answer has arrived; if inventoryLoaded stayed true from
			// an earlier run, no query is sent and the old inventory is reused.
			if(!inventoryActionAdded && !inventoryLoaded){
				//Informa a carga de inventario no servico
				inAppService.addAction(new QueryBillingAction(Billing.Items.QUERY_ITEMS, (QueryBillingListener)this));
				inventoryActionAdded = true;
			}
		}
	}

	private void cancelAllProcess () {
		dialog.close ();
		StoreMenuController.instance.hitMenuButton (0);
	}

	/// <summary>
	/// Converts and saves the inventory only while no complete run has happened; a conversion or
	/// save error marks the run incomplete instead of stopping it, so the menu still refreshes.
	/// </summary>
	private void loadPremiumData () {
		running = false;
		if (lastRunning < 2) {
			Debug.Log("Will be updated the local data");
			//ATUALIZA O ITEM CARREGADO LOCALMENTE
			try{
				Debug.Log("Convertendo e salvando");
				InApp.InAppBillingLocalData.convertInventoryToLocal(inventory, localInv);
				InApp.InAppBillingLocalData.saveData(localInv);
			}catch(System.Exception e){
				Debug.LogError("Error on loadPremium data:" + e.Message);
				outOfDate = true;
			}
		}
		updatePremiumMenu ();
		if (outOfDate) {
			lastRunning = 1;
			Debug.Log("RODOU INCOMPLETO");
		} else {
			lastRunning = 2;
			Debug.Log("RODOU COMPLETO");
		}
	}
	
	/// <summary>
	/// Acts only while menu index 2 is selected: it re-initializes the current category manager and
	/// pushes its format to the store before the dialog closes.
	/// </summary>
	private void updatePremiumMenu () {
		//ATUALIZA O MENU DA STORE SE NECESSARIO
		if (StoreMenuController.instance.selectIndex == 2) {
			StoreSystemController.instance.getCategoryController ().getActualManager ().initialize ();
			StoreSystemController.instance.setFormat (StoreSystemController.instance.getCategoryController ().getActualManager ().getFormat ());
			StartCoroutine(finisheProcess());
		}
	}

	private IEnumerator finisheProcess () {
		// Pads the run to minWaitTime; with currWait 0.3 and minWaitTime 1.0 it waits 0.7 s more,
		// and longer runs continue without waiting.
		if (currWait < minWaitTime) {
			yield return new WaitForSeconds(minWaitTime - currWait);
		}

		//REMOVE O CARREGANDO APENAS SE ESTIVER NO PREMIUM
		if (StoreMenuController.instance.selectIndex == 2) {
			dialog.close ();
			if (outOfDate && lastRunning < 2) {
				DIALOG_BOX.SHOW_DIALOG_NOTIFICATION (
					TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Premium_data_outofdate), this);
			}
		}
		// Hands inventory handling back to the sync service after each run, reversing the settings
		// that notify(BGSQuery) gave it.
		sincService.updateLocalInventory = true;
		sincService.setInventory (null);
	}

	/// <summary>
	/// A valid answer with an inventory also feeds the sync service and starts it at once; an
	/// invalid answer still sets inventoryLoaded, so Update goes on with a null inventory and an
	/// incomplete run.
	/// </summary>
	public void notify(BGSQuery query) {
		if (query.validResponse ()) {
			inventory = query.getInventory();
			if(inventory != null){
				sincService.setInventory(inventory);
				sincService.updateLocalInventory = false;
				sincService.startImediatly();
			}
		}
		inventoryLoaded = true;
	}

	public void onClickPremium () {
		// Does nothing while index 2 is already selected, so repeated clicks do not start parallel
		// runs.
		if (StoreMenuController.instance.selectIndex != 2) {
			// Forces a new connection check and inventory query when the connection is not
			// confirmed or no inventory is held.
			if (StoreSystemController.instance.getStoreConnection() != StoreConnection.HAS_CONNECTION || inventory == null) {
				Debug.Log("Verificou a necessidade de carregar e verificar novamente");
				StoreSystemController.instance.setStoreConnection (StoreConnection.NOT_VERIFIED_YET);
				serviceIe.startServiceImmediately ();
				inventoryLoaded = false;
			}
			resetValues();
			//PROSSEGUE PARA CARREGAR O INVENTARIO
			running = true;
			if (!inAppService.isRunning ()) {
				inAppService.startService ();
			}
			//Dialogo de carregamento
			dialog = DIALOG_BOX.SHOW_LOADING_CANCEL_DIALOG (this);
		}
	}

	public void onCancel(LoadingCancelDialog dialog) {
		cancelAllProcess ();
	}

	public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
		who.close ();
	}
	
	/// <summary>
	/// Null, blank or whitespace ids, and ids missing from the local data, give null.
	/// </summary>
	public InApp.InAppBillingProductData getBillingProduct (string id) {
		if (id == null || id.Trim ().Length == 0) {
			return null;
		}
		if (localInv != null && localInv.getProductsIndexed().ContainsKey (id)) {
			return localInv.getProductsIndexed()[id];
		}
		return null;
	}

	public void startPurchaseFlow(string id){
		purchaseDialog = DIALOG_BOX.SHOW_LOADING_GENERAL_DIALOG (DIALOG_TYPE.Loading_Purchasing);
		inAppService.addAction (new PurchaseBillingAction (id, (PurchaseBillingListener)this));
	}
	
	private void finalizePurchaseFlow(bool success){
		finalizePurchaseFlow (success, string.Empty);
	}
	
	/// <summary>
	/// Closes the purchase dialog if one is showing and, whether or not the purchase succeeded,
	/// re-initializes the current store manager and reapplies its format.
	/// </summary>
	private void finalizePurchaseFlow(bool success, string id){
		if (purchaseDialog != null) {
			purchaseDialog.close ();
		}
		if(success){
			onSpecifFinalizePurchaseSuccess(id);
			
			string description = string.Empty;
			// The title lookup prefers the live inventory's SKU details, then the saved local
			// product, then the raw id, before the app name is stripped.
			if(inventory != null && inventory.hasDetails(id)){
				description = inventory.getSkuDetails(id).getTitle ();
			}else if(localInv != null && localInv.getProductsIndexed().ContainsKey (id)){
				description = localInv.getProductsIndexed()[id].getTitle ();
			}else{
				description = id;
			}
			description = UtilsClass.getAppBillingProductDescriptionWithoutAppName (description);
			
			MessageSystemService.addMessage(
				TRANSLATABLE_TERMS.Purchase_finalize_success_title,
				null,
				TRANSLATABLE_TERMS.Purchase_finalize_success,
				new string[]{description},
				PersistDataMessage.MESSAGE_PRIORITY.HIGH,
				true
			);
		}
		StoreSystemController.instance.getCategoryController ().getActualManager ().initialize ();
		StoreSystemController.instance.setFormat (StoreSystemController.instance.getCategoryController ().getActualManager ().getFormat ());
	}

	public void notify(BGSPurchase purchase) {
		if (purchase.validResponse ()) {
			string productId = purchase.getProductId();
			GALRORAProfile.UserProfile userProfile = UserProfilerLoader.instance.getUserProfile();
			userProfile.makePurchase(productId, purchase.getPurchase().getOrderId());
			
			// The purchase is already recorded on the profile. Non-consumables are applied and
			// saved at once; consumables are saved and queued for consumption, and their reward
			// comes only in notify(BGSConsume).
			if(Billing.Items.isItemNonConsumable(productId)){
				StoreBuyPremium.getInstance().applyPremium(productId, userProfile);
				//Salva os dados do usuario
				UserProfilerLoader.instance.saveUserProfile(userProfile);
				//finaliza o fluxo
				finalizePurchaseFlow(true, productId);
			}else{
				//Salva os dados do usuario
				UserProfilerLoader.instance.saveUserProfile(userProfile);
				
				//Coloca na fila pra consumo
				inAppService.addAction(new ConsumeBillingAction( purchase.getPurchase() , (ConsumeBillingListener)this));
			}
		} else {
			//Finaliza o fluxo
			finalizePurchaseFlow(false);
			
			// Codes 1 and -1005 both get the canceled message; every other failure gets the
			// generic problem message.
			if(purchase.getResponseCode() == 1 || purchase.getResponseCode() == (-1005)){
				DIALOG_BOX.SHOW_DIALOG_NOTIFICATION (
						TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Your_purchase_was_canceled), null);
			}else{
				DIALOG_BOX.SHOW_DIALOG_NOTIFICATION (
						TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Problem_on_purchase), null);
			}
			startSynchronismService();
		}
	}

	public void notify(BGSConsume consume) {
		string productId = string.Empty;
		if(consume != null && consume.getPurchaseAfterConsume() != null && consume.getPurchaseAfterConsume().getSku() != null) {
			productId = consume.getPurchaseAfterConsume().getSku();
		}
		if (consume.validResponse ()) {
			GALRORAProfile.UserProfile userProfile = UserProfilerLoader.instance.getUserProfile();
			userProfile.makeConsume(productId, consume.getPurchaseAfterConsume().getOrderId());
			//Aplica o premium
			StoreBuyPremium.getInstance().applyPremium(productId, userProfile);
			//Salva os dados do usuario
			UserProfilerLoader.instance.saveUserProfile(userProfile);
			//finaliza o fluxo
			finalizePurchaseFlow(true, productId);
		} else {
			//Finaliza o fluxo
			finalizePurchaseFlow(false);
			//Apresenta o aviso
			string description = string.Empty;
			if(inventory != null && inventory.hasDetails(productId)){
				description = inventory.getSkuDetails(productId).getTitle ();
			}else if(localInv != null && localInv.getProductsIndexed().ContainsKey (productId)){
				description = localInv.getProductsIndexed()[productId].getTitle ();
			}else{
				description = productId;
			}
			description = UtilsClass.getAppBillingProductDescriptionWithoutAppName (description);
			
			// A failed consume is reported as still processing rather than lost, and the
			// synchronism service is then restarted.
			MessageSystemService.addMessage(
				TRANSLATABLE_TERMS.Order_is_processing_title,
				null, 
				TRANSLATABLE_TERMS.Order_is_processing,
				new string[]{ description },
				PersistDataMessage.MESSAGE_PRIORITY.HIGH,
				true);
			startSynchronismService();
		}
	}
	
	private void onSpecifFinalizePurchaseSuccess(string id){
		// Only LEARN_KIT has an extra step: achievements are re-validated and saved, and any error
		// is only logged so the purchase flow still finishes.
		if(id.Equals(Billing.Items.LEARN_KIT)){
			//Entregar conquista
			try{
				var userProfile = UserProfilerLoader.instance.getUserProfile ();
				var conpany = UserProfilerLoader.instance.getAchievementContainer ();
				ObvoZaPersist.AchievementController.validateNewAchievements (userProfile, null, conpany);
				UserProfilerLoader.instance.saveContainer(conpany);
			}catch(System.Exception e){
				Debug.LogError ("Error on onSpecifFinalizePurchaseSuccess - validateNewAchievements: " + e.ToString ());
			}
		}
	}
}
