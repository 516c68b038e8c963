/*
 * Drives one inventory slot. setSlotData stores the item and the owning InventoryHandler, then
 * prepareSlot fills the counter or remaining time, the name, the description and the action
 * button, and closes the detail panel. For a timed item, onClickAction moves it between the
 * profile and the active scene list. For a counted item, it spends one unit by binding the item to
 * the scene stats. Activating a timed item also clicks the active slots whose actions getRelation
 * lists. Paired helpers switch between a full and a dimmed look, and onClickSlot opens or closes
 * the detail panel while the handler keeps only one panel open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Classe para controlar o slot do inventário
/// </summary>
public class InventorySlotHandler : MonoBehaviour
{
	/// <summary>
	/// One inventory slot; slotData is either a GALRORAProfile.UserItem (stored in the profile) or a
	/// LinkedListNode of an active scene item, and userItem tracks which.
	/// </summary>
	private Image slotImage;
	private DragRectHandler dragOwner;
	public Image spotLight;
	public Text textInfo;
	public Text textName;
	public Text textDescription;
	public Text actionButtonText;
	public object slotData;
	private bool userItem;
	/// <summary>
	/// The enable and disable helpers act only when this flag changes state, so repeated calls
	/// leave the label and colour untouched.
	/// </summary>
	private bool disabledSlot;
	/// <summary>
	/// Action key from the profile item's actionClass or the scene item's type name; it picks the
	/// terms and is matched against getRelation results.
	/// </summary>
	private String action;
	private InventoryHandler handler;
	/// <summary>
	/// Mirrors the button's meaning: USE for counted items, ACTIVATE for timed items stored in the
	/// profile, DEACTIVATE for active scene items.
	/// </summary>
	private ACTUAL_ACTION actualAction;

	enum ACTUAL_ACTION{USE, ACTIVATE, DEACTIVATE};

	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// The label changes to Deactivate only when enableSlotUI reports that the slot was actually
	/// dimmed before.
	/// </summary>
	private void enableSlot(){
		if (enableSlotUI ()) {
			actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Deactivate);
		}
	}

	private void enableUseSlot(){
		if (enableSlotUI ()) {
			actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Use);
		}
	}

	/// <summary>
	/// Restores the spotlight and full alpha, keeping the RGB values. Returns true only if the slot
	/// was disabled before.
	/// </summary>
	private bool enableSlotUI(){
		bool ret = false;
		if (disabledSlot) {
			spotLight.enabled = true;
			slotImage.color = new Color (slotImage.color.r,
			                             slotImage.color.g,
			                             slotImage.color.b, 1f);
			disabledSlot = false;
			ret = true;
		}
		return ret; 
	}
	
	/// <summary>
	/// Dims the slot and relabels the button Activate, for timed items that are back in the
	/// profile.
	/// </summary>
	private void disableSlot(){
		if (disableSlotUI ()) {
			actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Activate);
		}
	}

	/// <summary>
	/// Used when a counted item runs out; the slot is dimmed but the label stays Use.
	/// </summary>
	private void disableUseSlot(){
		if (disableSlotUI ()) {
			actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Use);
		}
	}

	/// <summary>
	/// Drops alpha to 0.6 and turns the spotlight off. Returns true only if the slot was enabled
	/// before.
	/// </summary>
	private bool disableSlotUI(){
		bool ret = false;
		if (!disabledSlot) {
			spotLight.enabled = false;
			slotImage.color = new Color (slotImage.color.r,
			                             slotImage.color.g,
			                             slotImage.color.b, 0.6f);
			disabledSlot = true;
			ret = true;					
		}
		return ret; 
	}

	//++++++++++++++++++++++++++++++ public methods ++++++++++++++++++++++++++++++

	/// <summary>
	/// Usado para evitar que seja clonado os filhos do slot
	/// </summary>
	public InventorySlotHandler setSlotData(object data, DragRectHandler drag, InventoryHandler handler){
		// Must run before any click handler, since those read handler, slotData and the text
		// fields set up here.
		slotData = data;
		dragOwner = drag;
		this.handler = handler;
		prepareSlot ();

		return this;
	}


	/// <summary>
	/// Prepares the slot.
	/// </summary>
	private void prepareSlot(){
		// Fetched here because prepareSlot calls the helpers that recolour slotImage.
		slotImage = GetComponent<Image> ();
		// An exact type check, so only a plain UserItem takes this branch; anything else is cast
		// as a scene-item node.
		if (slotData.GetType ().Equals (typeof(GALRORAProfile.UserItem))) {
			userItem = true;
			GALRORAProfile.UserItem data = (GALRORAProfile.UserItem)slotData;
			if (data.duration > 0) {
				textInfo.text = UtilsClass.formatTime((int) data.duration); 
				actualAction = ACTUAL_ACTION.DEACTIVATE;
				// A disabled timed item starts dimmed with the Activate label. An enabled one
				// keeps full alpha and just gets the Deactivate label.
				if(!data.enabled){
					actualAction = ACTUAL_ACTION.ACTIVATE;
					disableSlot();
				}else{
					actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Deactivate);
				}
			} else {
				textInfo.text = UtilsClass.formatInt(data.count) + "x";
				actualAction = ACTUAL_ACTION.USE;
				// Forced to true so that enableUseSlot actually runs, giving full alpha and the
				// Use label.
				disabledSlot = true;
				enableUseSlot();
			}

			action = data.actionClass;

		} else {
			userItem = false;
			// Scene items are always active, so they show remaining time and a Deactivate button.
			ItemSceneBase data = ((LinkedListNode<ItemSceneBase>)slotData).Value;
			textInfo.text = UtilsClass.formatTime((int) data.getDuration());
			action = data.GetType ().ToString();
			actualAction = ACTUAL_ACTION.DEACTIVATE;
			actionButtonText.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Deactivate);
		}

		bindNameAndDescription ();

		// Every slot starts with its button and description hidden until it is clicked.
		hideSlot();
	}

	public object getSlotData(){
		return slotData;
	}

	/**
	 * Faz o bind de nome e descrição do slot.
	 * */
	private void bindNameAndDescription(){
		// getTerms returns the name term first and the description term second.
		TRANSLATABLE_TERMS[] terms = handler.getTerms(action);
		textName.text = TranslatorFactory.getTranslater().getTerm(terms[0]);
		textDescription.text = TranslatorFactory.getTranslater().getTerm(terms[1]);
	}
	
	/**
	 * Mostra o slot do inventário após o slot ser clicado.
	*/
	public void showSlot(){
		// Closes whichever slot is open first, so the handler never has two detail panels showing.
		if (handler.getSlotShowing () != null) {
			handler.getSlotShowing().hideSlot();
		}
		actionButtonText.transform.parent.gameObject.SetActive(true);
		textDescription.transform.parent.gameObject.SetActive(true);
		showing = true;
		handler.setSlotShowing (this);
	}
	private bool showing = false;

	/**
	 * Esconde o slot do inventário.
	*/
	public void hideSlot(){
		actionButtonText.transform.parent.gameObject.SetActive(false);
		textDescription.transform.parent.gameObject.SetActive(false);
		showing = false;
	}

	public void hideBeforeTransition(){
		textInfo.gameObject.SetActive (false);
		textName.gameObject.SetActive (false);
	}

	public void showAfterTransition(){
		textInfo.gameObject.SetActive (true);
		textName.gameObject.SetActive (true);
	}
	
	/**
	 * Método chamado quando o slot do inventário é clicado.
	*/
	public void onClickAction(){
		if (userItem) {
			GALRORAProfile.UserItem item = (GALRORAProfile.UserItem)slotData;
			
			var safeClass = Assembly.GetExecutingAssembly ();
			String className = item.actionClass;
			// Builds the item from its actionClass string, which must be a type name in the
			// executing assembly, given as GetType().ToString() produces it; the cast requires it
			// to be an ItemSceneBase.
			ItemSceneBase itemScene = (ItemSceneBase)safeClass.CreateInstance (className.Trim ());
			itemScene.setPersist(true);
			itemScene.setDuration(item.duration);
			// A timed item is activated: it leaves the profile, is added as a scene node, and this
			// slot then holds that node.
			if (itemScene.getDuration () > 0) {
				SceneController.instance.profile.getItemsSearcher().Remove (item.actionClass);
				LinkedListNode<ItemSceneBase> node = SceneController.addItemNode (itemScene);
				this.slotData = node;
				userItem = false;
				actualAction = ACTUAL_ACTION.DEACTIVATE;
				enableSlot ();
				
				string[] relations = handler.getRelation (className);
				if (relations != null) {
					// Goes through all slots and clicks every active one whose action is related,
					// which sends it back to the profile. This slot is never matched, because no
					// action lists itself in getRelation.
					foreach (InventorySlotHandler slot in handler.getSlots()) {
						if (!slot.userItem) {
							foreach (string relation in relations) {
								if (relation.Equals (slot.action)) {
										slot.onClickAction();
								}
							}
						}
					}
				}
				//ativado
			} else if (item.count > 0) {
				 // A counted item is spent only when bind reports OK_APPLY. For example, count 1
				 // becomes 0, the profile entry is removed, the slot dims, and "0x" is shown.
				 sbyte result = itemScene.bind(SceneController.instance.stats);
				if(result == ItemSceneBase.OK_APPLY){
					item.count--;
					if(item.count == 0){
						SceneController.instance.profile.getItemsSearcher().Remove(item.actionClass);
						disableUseSlot();
					}
					textInfo.text = UtilsClass.formatInt(item.count) + "x";
					SceneController.instance.updateStatsGameSceneUI ();
					hideSlot();
				}
			}
		} else {
			// Deactivation turns the active node into a disabled profile item with its remaining
			// duration and a count of 1, then removes that exact node from the scene list.
			ItemSceneBase itemScene = ((LinkedListNode<ItemSceneBase>)slotData).Value;
			GALRORAProfile.UserItem item = new GALRORAProfile.UserItem().setValues(itemScene.GetType().ToString(),
			                                                itemScene.getDuration(),
			                                                1,
			                                                false);
			SceneController.instance.getItensScene().Remove(((LinkedListNode<ItemSceneBase>)slotData));
			SceneController.instance.profile.getItemsSearcher().Add(item.actionClass, item);
			this.slotData = item;
			this.userItem = true;
			actualAction = ACTUAL_ACTION.ACTIVATE;
			disableSlot ();
		}
	}

	/**
	 * Método chamado quando o slot do inventário é clicado.
	*/
	public void onClickSlot(){
		// Clicking the same slot again closes its panel; clicking another slot goes through
		// showSlot, which closes this one.
		if (!showing) {
			showSlot ();
		} else {
			hideSlot ();
		}
	}
}
