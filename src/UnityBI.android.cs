using System;
using UnityEngine;

/// <summary>
/// Keeps the saved profile in step with the store's purchase list. It queries the inventory,
/// records and consumes consumable purchases, grants or revokes non-consumables, and retries
/// through the timer after any failure.
/// </summary>
public class InAppBillingSynchronismService : TimerBase, QueryBillingListener, ConsumeBillingListener{

	public InAppBillingService iabService;
	public bool runImediatlyOnStartupScript;
	public bool updateLocalInventory = true;

	private GALRORAProfile.UserProfile profile;
	private InApp.InAppBillingLocalData iabData;
	private Inventory inventory;
	private bool hasError;
	
	protected override void Start(){
		base.Start ();
		if(runImediatlyOnStartupScript){
			startImediatly();
		}
	}



	void Update () {
	
	}

	private void setError(){
		hasError = true;
		startTimer ();
	}

	/// <summary>
	/// Timer tick. It stops the timer before doing work, so it runs again only if setError restarts
	/// it.
	/// </summary>
	protected override void runTimerAction ()
	{
		// While in error with actions still queued, the tick waits and leaves the timer running,
		// so no second query piles onto the queue.
		if(hasError && iabService.hasQueueExecution()){
			//se esta com erro, nao tenta popular a queue enquanto processa o resto
			return;
		}
		hasError = false;
		stopTimer ();
		// With no inventory yet, or after a failed query, it asks the store again. The query
		// answer arrives in notify(BGSQuery), which then synchronizes.
		if(inventory == null){


			//nao foi feita query ainda ou deu pau na query 
			iabService.addAction(new QueryBillingAction(Billing.Items.QUERY_ITEMS,this));
		}else{
			synchronize();
		}
	}

	public void setInventory(Inventory inventory){
		this.inventory = inventory;
	}

	public void setProfile(GALRORAProfile.UserProfile profile){
		this.profile = profile;
	}

	public void setIabData(InApp.InAppBillingLocalData iabData){
		this.iabData = iabData;
	}

	private GALRORAProfile.UserProfile getProfile(){
		if(profile == null){
			profile = UserProfilerLoader.instance.getUserProfile();
		}
		return profile;
	}

	private InApp.InAppBillingLocalData getIabData(){
		if(iabData == null){
			iabData = InApp.InAppBillingLocalData.recoveryData();
		}
		return iabData;
	}

	/// <summary>
	/// Called when a queued consume finishes. The reward is applied only when the profile still
	/// shows the item as PURCHASED, so a repeated consume notice cannot grant the premium twice.
	/// </summary>
	public void notify (BGSConsume consume)
	{
		if(consume.validResponse()){
			Purchase purchaseConsumed = consume.getPurchaseAfterConsume();
			if(purchaseConsumed != null){
				string id = consume.getPurchaseAfterConsume().getSku();
				//obtem perfil
				GALRORAProfile.UserProfile profile = getProfile();
				//verifica existe no perfil e em estado de compra de fato
				if(profile.getPurchasesSearcher().ContainsKey(id) && profile.getPurchasesSearcher()[id].state == GALRORAProfile.UserPurchaseState.PURCHASED){
					//move o item para consumo
					profile.makeConsume(id, purchaseConsumed.getOrderId());
					//salva no perfil longo com premiacao de itens
					StoreBuyPremium.getInstance().applyPremium(id,profile);
					//notifica finalizacao de compra e premiacao
					onSpecifFinalizePurchaseSuccess(id,profile);

					//salva o perfil atualizado
					UserProfilerLoader.instance.saveUserProfile(profile);


					// The shown name falls back to the raw sku when the inventory has no details
					// for it.
					string title = string.Empty;
					if(inventory != null && inventory.hasDetails(id)){
						title = inventory.getSkuDetails(id).getTitle();
					}else{
						title = id;
					}
					//remove o nome do game sempre
					title = UtilsClass.getAppBillingProductDescriptionWithoutAppName(title);

					//notifica o usuario
					MessageSystemService.addMessage(TRANSLATABLE_TERMS.Purchase_finalize_success_title,null,TRANSLATABLE_TERMS.Purchase_finalize_success,
					                                new string[]{title},
					                                PersistDataMessage.MESSAGE_PRIORITY.HIGH,false);
				}
			}else{
				Debug.LogError("InAppBillingSynchronismService BGSConsume sem purchase");
			}
		}else{
			// An invalid consume answer restarts the timer, which leads to a fresh query and sync.
			setError();
			Debug.Log ("InAppBillingSynchronismService BGSConsume invalido");
		}
	}

	/// <summary>
	/// Profile changes are saved before the consume actions are queued, so each purchase is
	/// recorded before the store is told to consume it.
	/// </summary>
	private void synchronize(){

		if(inventory != null){
			try{
				Debug.Log("InAppBillingSynchronismService synchronize");
				inventory.toLog();
				System.Collections.Generic.List<IBillingAction> actions = new System.Collections.Generic.List<IBillingAction>();
				bool saveAsLast = synchronizeConsumableItems(inventory,actions);
				bool saveAsLast2 = synchronizeNonConsumableItems(inventory);
				//salva perfil novo se precisar
				if(saveAsLast||saveAsLast2){
					// This saves without the "last" marker, unlike the consume path, which calls
					// saveUserProfile.
					UserProfilerLoader.instance.saveUserProfileNoLast(getProfile());
				}
				foreach(IBillingAction action in actions){
					iabService.addAction(action);
				}
				// The local copy of the inventory is refreshed only after a sync that did not
				// throw.
				if(updateLocalInventory){
					//atualiza o cache local com o inventario recebido (para verificacao caso o google fique fora do ar)
					InApp.InAppBillingLocalData.convertInventoryToLocal(inventory,getIabData());
					//salva localmente o inv atualizado
					InApp.InAppBillingLocalData.saveData(getIabData());
				}
			}catch(Exception ex){
				Debug.LogError("InAppBillingSynchronismService error on synchronize items:" + ex.Message);
				// Any exception in the sync leaves the actions unqueued and restarts the timer to
				// try again.
				setError();
			}
		}else{
			Debug.Log("InAppBillingSynchronismService inventario vazio");
		}
	}

	public void notify (BGSQuery query)
	{
		if(query.validResponse()){
			inventory = query.getInventory();
			synchronize();
		}else{
			setError();
			Debug.Log("InAppBillingSynchronismService BGSQuery invalido");
		}
		
	}

	/// <summary>
	/// Returns true when the profile changed and needs saving. Every consumable the store reports
	/// gets a consume action, whether or not it is already recorded.
	/// </summary>
	private bool synchronizeConsumableItems(Inventory inventory,System.Collections.Generic.List<IBillingAction> actions){
		bool runChanges = false;
		GALRORAProfile.UserProfile profile = getProfile();
		//itens consumiveis (ex: compra de moedas)
		foreach(string id in Billing.Items.CONSUMABLE_ITEMS){
			if(inventory.hasPurchase(id)){//compra confirmada (par validado, chegou do servidor do google)
				//busca compra
				Purchase purchase = inventory.getPurchase(id);
				if(profile.getPurchasesSearcher().ContainsKey(id)){
					// The same order id means the purchase is already recorded and only the
					// consume is still pending.
					if(profile.getPurchasesSearcher()[id].orderId == purchase.getOrderId()){
						//ja eh uma compra registrada
						//enfileira o consumo do item
						actions.Add(new ConsumeBillingAction(inventory.getPurchase(id),this));
					}else{
						//pedido eh diferente do registrado
						//grava as informacoes no perfil
						profile.makePurchase(id, purchase.getOrderId());
						//enfileira o consumo do item
						actions.Add(new ConsumeBillingAction(inventory.getPurchase(id),this));
						runChanges = true;
					}
				}else{
					//nao foi registrada no perfil
					//grava as informacoes no perfil
					profile.makePurchase(id, purchase.getOrderId());
					//enfileira o consumo do item
					actions.Add(new ConsumeBillingAction(inventory.getPurchase(id),this));
					
					runChanges = true;
				}
			}else if(profile.getPurchasesSearcher().ContainsKey(id) && 
			         profile.getPurchasesSearcher()[id].state == GALRORAProfile.UserPurchaseState.PURCHASED){
				//nao tem mais o item 
				//item era uma compra pendente de consumo
				profile.makeConsume(id,profile.getPurchasesSearcher()[id].orderId);
				//salva no perfil longo com premiacao de itens
				StoreBuyPremium.getInstance().applyPremium(id,profile);
				//notifica finalizacao de compra e premiacao
				onSpecifFinalizePurchaseSuccess(id,profile);
				runChanges = true;
			}
		}
		return runChanges;
	}

	/// <summary>
	/// Non-consumables follow the store. A purchase the store reports that is missing from the
	/// profile is granted, and one the store reports as not purchased, or no longer reports, is
	/// removed with a refund notice.
	/// </summary>
	private bool synchronizeNonConsumableItems(Inventory inventory){
		GALRORAProfile.UserProfile profile = getProfile();
		bool runChanges = false;
		//itens NAO consumiveis (remove ads)
		foreach(string id in Billing.Items.NON_CONSUMABLE_ITEMS){
			if(inventory.hasPurchase(id)){//compra confirmada (par validado, chegou do servidor do google)
				//busca compra
				Purchase purchase = inventory.getPurchase(id);
				if(profile.getPurchasesSearcher().ContainsKey(id)){
					//verifica se foi cancelada
					if(purchase.getPurchaseState() != Purchase.PURCHASE_STATE_PURCHASED){
						//remove localmente
						if(profile.removePurchase(id)){
							runChanges = true;

							string title = string.Empty;
							if(inventory != null && inventory.hasDetails(id)){
								title = inventory.getSkuDetails(id).getTitle();
							}else{
								title = id;
							}

							//remove o nome do game sempre
							title = UtilsClass.getAppBillingProductDescriptionWithoutAppName(title);

							//notifica o usuario
							MessageSystemService.addMessage(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg_title,null,TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg,
							                                new string[]{title},
							                                PersistDataMessage.MESSAGE_PRIORITY.HIGH,false);
						}
					}
				}else{
					if(purchase.getPurchaseState() == Purchase.PURCHASE_STATE_PURCHASED){
						//nao foi registrada no perfil mas foi comprada
						//grava as informacoes no perfil
						profile.makePurchase(id, purchase.getOrderId());
						//salva no perfil longo com premiacao de itens
						StoreBuyPremium.getInstance().applyPremium(id,profile);
						//notifica finalizacao de compra e premiacao
						onSpecifFinalizePurchaseSuccess(id,profile);
						runChanges = true;


						string title = string.Empty;
						if(inventory != null && inventory.hasDetails(id)){
							title = inventory.getSkuDetails(id).getTitle();
						}else{
							title = id;
						}
						//remove o nome do game sempre
						title = UtilsClass.getAppBillingProductDescriptionWithoutAppName(title);


						//notifica o usuario
						MessageSystemService.addMessage(TRANSLATABLE_TERMS.Item_sincronized_add_title,null,TRANSLATABLE_TERMS.Item_sincronized_add,
						                                new string[]{title},
						                                PersistDataMessage.MESSAGE_PRIORITY.HIGH,false);


					}
				}
			}else {
				//nao tem a compra confirmada (nao appeceu do servidor do google)
				//remove localmente
				//se removeu realmente (tinha alguma compra)
				if(profile.removePurchase(id)){
					//salva quando terminou o processo
					runChanges = true;


					string title = string.Empty;
					if(inventory != null && inventory.hasDetails(id)){
						title = inventory.getSkuDetails(id).getTitle();
					}else{
						title = id;
					}
					//remove o nome do game sempre
					title = UtilsClass.getAppBillingProductDescriptionWithoutAppName(title);
					
					//notifica o usuario
					MessageSystemService.addMessage(TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg_title,null,TRANSLATABLE_TERMS.Purchase_canceled_refunded_msg,
					                                new string[]{title},
					                                PersistDataMessage.MESSAGE_PRIORITY.HIGH,false);
				}
			}
		}
		return runChanges;
	}

	/// <summary>
	/// Only the learn kit re-checks achievements. A failure there is only logged, so the purchase
	/// flow goes on.
	/// </summary>
	private void onSpecifFinalizePurchaseSuccess(string id, GALRORAProfile.UserProfile profile){
		// - atualiza listas de achievements
		//LEARN KIT:
		if(id.Equals(Billing.Items.LEARN_KIT)){
			try{
				//atualiza container caso alguma quest de profile tenha emendado na home de maps (pode estar tambem com alguma complete alcancada)
				ObvoZaPersist.AchievementContainer container = UserProfilerLoader.instance.getAchievementContainer();
				ObvoZaPersist.AchievementController.validateNewAchievements(profile,null,container);
				UserProfilerLoader.instance.saveContainer(container,false);
			}catch(Exception ex){
				Debug.LogError("Error on onSpecifFinalizePurchaseSuccess(Sync) - validateNewAchievements: " + ex.ToString());
			}
		}
	}
	
}
