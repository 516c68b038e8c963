/*
 * Builds the inventory screen when its object wakes. It reuses the slot objects that the
 * DragRectHandler on the same object already holds and fills one slot for each item that has an
 * inventory sprite: first the persistent scene items with time left, then the items stored in the
 * profile. When there are more items than slots it clones the first slot, then it destroys the
 * slots left over and gives the filled list back to the drag handler. Each slot keeps a reference
 * to this handler, which it uses for name and description terms, related actions and the list of
 * all slots, and so that only one slot's detail panel is open at a time. The drag handler reports
 * page transitions through change, and the exit button or Escape restores the scene buttons and
 * status icons and destroys the screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Classe para controlar o inventário
/// </summary>
public class InventoryHandler : MonoBehaviour, IDragRectListener
{
	/// <summary>
	/// Fetched in Awake from the same GameObject; its draggableItems must hold at least one slot
	/// when Awake runs, because index 0 becomes the template.
	/// </summary>
	private DragRectHandler drag;
	/// <summary>
	/// Template slot that is cloned whenever the loaded items outnumber the slots already placed in
	/// the drag handler.
	/// </summary>
	private RectTransform slotBase;
	/// <summary>
	/// Slots in the order they were filled, with scene items first and then profile items, which is
	/// the same index order as drag.draggableItems; showPageInfo relies on that to find a page's
	/// slots.
	/// </summary>
	private List<InventorySlotHandler> slots;
	/// <summary>
	/// Slot whose detail panel is currently open, or null when none is.
	/// </summary>
	private InventorySlotHandler slotShowing;

	/// <summary>
	/// Função chamada antes do Start()
	/// </summary>
	void Awake ()
	{
		drag = gameObject.GetComponent<DragRectHandler> ();
		slots = new List<InventorySlotHandler>();
		drag.addListener (this);
		// Read before draggableItems is replaced at the end of Awake, while index 0 is still the
		// first slot from the scene.
		slotBase = drag.draggableItems[0];
		// Shared by both load methods; its Count is always the index of the next existing slot to
		// reuse.
		List<RectTransform> itensLoaded = new List<RectTransform>();
		loadSceneItems(itensLoaded);
		loadUserItems(itensLoaded);
		// Runs after both loads, so every index at or beyond the final count is a slot that
		// received no item.
		destroyEmptySlots (itensLoaded);
		// The drag handler then pages only over filled slots, in the same order as the slots list.
		drag.draggableItems = itensLoaded.ToArray();
	}

	void Start(){
		// Only the fifth of the five scene buttons stays visible while the inventory is open;
		// clickExitButton turns all five back on.
		SceneController.instance.setVisibledButtons (false, false, false, false, true);
		SceneController.instance.resumeGame ();
		SceneController.instance.setDefaultTimeScale ();
	}

	void Update(){
		// Escape leaves the inventory the same way as the exit button.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			clickExitButton ();
		}
	}

	//++++++++++++++++++++++++++++++ private methods ++++++++++++++++++++++++++++++


				/**
				 * Função para carregar os itens da fase para o inventário
				 * */
				private void loadSceneItems(List<RectTransform> itensLoaded){
					var itens = SceneController.instance.getItensScene ();
					if (itens.Count > 0) {
						// Each node is passed instead of its value, so that a slot can later
						// remove exactly that entry from the scene list when the item is
						// deactivated.
						for (var node = itens.First; node != null; node = node.Next) {
							ItemSceneBase scene = node.Value;
							// Only persistent items with time remaining are listed; expired or
							// non-persistent scene items get no slot.
							if (scene.getPersist () && (scene.getDuration () > 0)) {
								// The runtime type name serves as the sprite folder name and also
								// as the action key for getTerms and getRelation.
								loadSlot (node, scene.GetType().ToString(), itensLoaded);
							}
						}
					}
				}

				private void loadUserItems(List<RectTransform> itensLoaded){
					// Profile items are keyed by actionClass elsewhere, and that same string picks
					// the sprite and the terms.
					foreach (GALRORAProfile.UserItem item in SceneController.instance.profile.getItemsSearcher().Values) {
						loadSlot (item, item.actionClass, itensLoaded);
					}
				}

				private void loadSlot(object data, string name, List<RectTransform> itensLoaded){
					// An item without a matching sprite is skipped entirely, with no slot and no
					// entry in slots. For example, for "RemedioAction" the first sprite loaded
					// from sprites/inventory/RemedioAction must have a name that starts with
					// "RemedioAction".
					Sprite[] sprites = Resources.LoadAll<Sprite>("sprites/inventory/"+name);
					if (sprites.Length > 0 && sprites[0] != null && sprites [0].name.StartsWith(name)) {
						GameObject slot = null;
						// Reuse an existing slot while one is free. For example, with 3 placed
						// slots and 5 items, items 0–2 take those slots and items 3–4 are clones
						// of slotBase.
						if (itensLoaded.Count < drag.draggableItems.Length) {
							slot = drag.draggableItems [itensLoaded.Count].gameObject;
						} else {
							slot = (GameObject)Instantiate (slotBase.gameObject);
						}
						// Passing false keeps the slot's local RectTransform values, so clones lay
						// out like the template under this object.
						slot.transform.SetParent(transform, false);

						// setSlotData returns the slot itself and immediately fills its texts
						// through getTerms, so this handler must be passed in here.
						slots.Add(slot.GetComponent<InventorySlotHandler>().setSlotData(data, drag, this));

						slot.GetComponent<Image>().sprite = sprites[0];
						itensLoaded.Add(slot.GetComponent<RectTransform>());
					}
				}

				/**Remove os slots que não estão disponíveis*/
				private void destroyEmptySlots(List<RectTransform> itensLoaded){
					// Destroys from the first unused index on. For example, with 5 placed slots
					// and 2 loaded items, indexes 2, 3 and 4 are destroyed. If nothing loaded,
					// every placed slot is destroyed, template included.
					for (int i = itensLoaded.Count; i < drag.draggableItems.Length; i++) {
						Destroy (drag.draggableItems [i].gameObject);
					}
				}

			/**
			 * Função para buscar os termos de nome e descrição de uma ação.
			*/
			public TRANSLATABLE_TERMS[] getTerms(string action){
				// For an action matching none of the names, both entries keep the enum's default
				// value.
				TRANSLATABLE_TERMS[] terms =  new TRANSLATABLE_TERMS[2];
				if (action.Equals ("BolsaSangueGrandeAction")) {
					terms [0] = TRANSLATABLE_TERMS.Bolsa_Grande;
					terms [1] = TRANSLATABLE_TERMS.Bolsa_Grande_Bonus;
				}else if (action.Equals ("BolsaSanguePequenaAction")) {
					terms [0] = TRANSLATABLE_TERMS.Bolsa_Pequena;
					terms [1] = TRANSLATABLE_TERMS.Bolsa_Pequena_Bonus;
				}else if (action.Equals ("ColeteRobustoAction")) {
					terms [0] = TRANSLATABLE_TERMS.Colete_Robusto;
					terms [1] = TRANSLATABLE_TERMS.Colete_Robusto_Bonus;
				}else if (action.Equals ("ColeteSimplesAction")) {
					terms [0] = TRANSLATABLE_TERMS.Colete_Simples;
					terms [1] = TRANSLATABLE_TERMS.Colete_Simples_Bonus;
				}else if (action.Equals ("DesfibriladorAction")) {
					terms [0] = TRANSLATABLE_TERMS.Desfibrilador;
					terms [1] = TRANSLATABLE_TERMS.Desfibrilador_Bonus;
				}else if (action.Equals ("FirstBuilderAction")) {
					terms [0] = TRANSLATABLE_TERMS.Construtor_Primeira;
					terms [1] = TRANSLATABLE_TERMS.Construtor_Primeira_Bonus;
				}else if (action.Equals ("GoldMachineAction")) {
					terms [0] = TRANSLATABLE_TERMS.Maquina_Moeda;
					terms [1] = TRANSLATABLE_TERMS.Maquina_Moeda_Bonus;
				}else if (action.Equals ("GunPotentiatorAction")) {
					terms [0] = TRANSLATABLE_TERMS.Potencializador_Arma;
					terms [1] = TRANSLATABLE_TERMS.Potencializador_Arma_Bonus;
				}else if (action.Equals ("KitRemedioAction")) {
					terms [0] = TRANSLATABLE_TERMS.Kit_Socorros;
					terms [1] = TRANSLATABLE_TERMS.Kit_Socorros_Bonus;
				}else if (action.Equals ("RemedioAction")) {
					terms [0] = TRANSLATABLE_TERMS.Remedio;
					terms [1] = TRANSLATABLE_TERMS.Remedio_Bonus;
				}else if (action.Equals ("ReplicadorScoreAction")) {
					terms [0] = TRANSLATABLE_TERMS.Replicador_Score;
					terms [1] = TRANSLATABLE_TERMS.Replicador_Score_Bonus;
				}else if (action.Equals ("SuperVelocityAction")) {
					terms [0] = TRANSLATABLE_TERMS.Super_Velocidade;
					terms [1] = TRANSLATABLE_TERMS.Super_Velocidade_Bonus;
				}else if (action.Equals ("VacinaAntiZumbiAction")) {
					terms [0] = TRANSLATABLE_TERMS.Vacina_Zumbi;
					terms [1] = TRANSLATABLE_TERMS.Vacina_Zumbi_Bonus;
				}

				return terms;
			}

			/// <summary>
			/// Lists the active-slot actions that InventorySlotHandler.onClickAction sends back to
			/// the profile when this action is activated. For example, activating
			/// ColeteRobustoAction clicks any active ColeteSimplesAction or VacinaAntiZumbiAction
			/// slot. Actions without relations, and unknown names, give null.
			/// </summary>
			public string[] getRelation(string action){
				if (action.Equals ("BolsaSangueGrandeAction")) {
					return new string[]{"BolsaSanguePequenaAction"};
				}else if (action.Equals ("BolsaSanguePequenaAction")) {
					return new string[]{"BolsaSangueGrandeAction"};
				}else if (action.Equals ("ColeteRobustoAction")) {
					return new string[]{"ColeteSimplesAction", "VacinaAntiZumbiAction"};
				}else if (action.Equals ("FirstBuilderAction")) {
					return null;
				}else if (action.Equals ("ColeteSimplesAction")) {
					return new string[]{"ColeteRobustoAction", "VacinaAntiZumbiAction"};
				}else if (action.Equals ("GoldMachineAction")) {
					return null;
				}else if (action.Equals ("GunPotentiatorAction")) {
					return null;
				}else if (action.Equals ("ReplicadorScoreAction")) {
					return null;
				}else if (action.Equals ("SuperVelocityAction")) {
					return null;
				}else if (action.Equals ("VacinaAntiZumbiAction")) {
					return new string[]{"ColeteSimplesAction", "ColeteRobustoAction"};
				}

				return null;
			}

	//++++++++++++++++++++++++++++++ public methods ++++++++++++++++++++++++++++++

	public void setSlotShowing(InventorySlotHandler slot){
		this.slotShowing = slot;
	}

	public InventorySlotHandler getSlotShowing(){
		return slotShowing;
	}

	/// <summary>
	/// Returns the live list, so slots iterate over every sibling, including themselves.
	/// </summary>
	public List<InventorySlotHandler> getSlots(){
		return slots;
	}

	private void showPageInfo(int pageNumber, bool show){
		// Clamps the page range to the number of slots. For example, with itemsPerPage 4, page 2
		// and 9 slots, fromI is 8 and toI 12 is cut to 9, so only slot 8 is touched.
		int fromI = (pageNumber * drag.itemsPerPage);
		int toI = fromI + drag.itemsPerPage;
		toI = (toI < slots.Count) ? toI : slots.Count;
		for(int i = fromI; i < toI; i++){
			if(show){
				slots[i].showAfterTransition();
			}else{
				slots[i].hideBeforeTransition();
			}
		}
	}

	/// <summary>
	/// Listener callback from the drag handler. When sleeping is true the new page's texts are
	/// shown. Otherwise the open detail panel is closed and the texts of both the old and new pages
	/// are hidden during the move.
	/// </summary>
	public void change(bool sleeping, int pageNumber, int oldPageNumber){
		if (sleeping) {
			showPageInfo (pageNumber, true);
		}else{
			if(slotShowing != null){
				slotShowing.hideSlot();
				slotShowing = null;
			}

			showPageInfo(oldPageNumber, false);
			showPageInfo(pageNumber, false);
		}
	}

	public	void clickExitButton(){
		// Turns all five scene buttons back on and clears the scene's current-inventory reference
		// before the game resumes.
		SceneController.instance.setVisibledButtons(true, true, true, true, true);
		SceneController.instance.setCurrentInventory (null);
		SceneController.instance.resumeGame ();
		// SideMenuManager hides these two status icons when the inventory opens; they come back
		// here only if the stats still have the effect.
		if (SceneController.instance.stats.hasInfinityBullets ()) {
			StatsBarHandler.instance.showInfinityBullets();
		}
		if (SceneController.instance.stats.hasStructuralEngineering ()) {
			StatsBarHandler.instance.showStructuralEngineering();
		}
		
		// Destroying the GameObject also removes every slot parented to it in loadSlot.
		Destroy (gameObject);
	}
}
