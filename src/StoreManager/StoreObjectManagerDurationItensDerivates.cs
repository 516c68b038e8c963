/*
 * Five store-page controllers, one per timed bonus item, each subclassing StoreObjectManager and
 * differing mainly in the item type, the translated name and bonus terms, and the hard-coded
 * minute count in the duration text (the first class also deactivates two other item types when
 * its item is activated). Each one reads the player's item map from the current UserProfile and
 * builds a fresh StoreFormatMenu in initialize(): an activated tag, info texts, the remaining-time
 * and price 3D texts, and the Buy, Activate or Deactivate buttons. The left button opens a
 * purchase-amount dialog, whose result comes back through onClick, which buys, rebuilds the menu
 * and pushes it to StoreSystemController. The center button toggles activation in StoreBuySystem,
 * and every onClick and center-button path ends in SGBD.saveData. The inherited item and format
 * fields are the only state kept between calls, and profile data is re-read on every query.
 */
using UnityEngine;
using System.Collections.Generic;
using GALRORAProfile;
using StoreFormat;

namespace StoreManager
{
	/// <summary>
	/// Store entry for the Vacina_Zumbi type; unlike the other four classes, activating it also
	/// switches off Colete_Robusto and Colete_Simples.
	/// </summary>
	public class  Vacina_Zumbi_StoreObjectManager : StoreObjectManager
	{
		public Vacina_Zumbi_StoreObjectManager()
		{
			// The menu is built at construction, so getFormat callers and button handlers find
			// item and format already set.
			initialize ();
		}

		public override void initialize()
		{
			// item must be assigned before the price lookup and the dialogs below, all of which
			// read it.
			item = StoreObjectController.ObjectType.Vacina_Zumbi;
			string infoText,time;
			infoText = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Vacina_Zumbi_Bonus);
			// The minute count is literal text and is not read from any item data, so changing the
			// real duration does not update this label.
			time = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 12 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);
			// A new menu object replaces the previous one on every rebuild. A caller still holding
			// the old reference sees stale data, which is why the handlers push the new format to
			// StoreSystemController.
			format = new StoreFormatMenu ();
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (infoText, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, time);
			// The "N" format follows the current culture, so a price of 1500 shows as "1,500.00"
			// under en-US.
			string space = ITEMS_INFORMATION.GET_ITEM_PRICE (item).ToString ("N");
			// The first slot shows the remaining time of the owned item, or DEACTIVATE_TEXT when
			// the player has none.
			format.set3DTexts (getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, space);
			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Vacina_Zumbi));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);
			// Center button states: item absent from the map gives None; present but disabled
			// gives Activate; present and enabled gives Deactivate.
			if (isExists ()) {
				if(!isActivated()){
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				}else{
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			// The right button is never offered, which matches the empty rightButtonAction.
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Receives results from the dialogs opened by leftButtonAction and showMoreGoldDialog,
		/// telling them apart by whoIAM(); operationReturn is the value the purchase dialog hands
		/// back and is passed on to the buy call.
		/// </summary>
		public override void onClick(GameDialog who,GameDialogButton clicked,int operationReturn)
		{
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					// buyDurationItem reports whether the player had enough gold, and that flag
					// decides whether the more-gold dialog appears next.
					bool enoughGold = StoreBuySystem.getInstance ().buyDurationItem (item, UserProfilerLoader.instance.getUserProfile (), ITEMS_INFORMATION.GET_ITEM_PRICE (item), operationReturn);
					showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item),enoughGold);
					// The menu is rebuilt after the purchase so the count, the activated tag and
					// the center button reflect the new profile state.
					initialize ();
					StoreSystemController.instance.setFormat (format);
					who.close ();
				}else
					who.close ();
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				// Only BUTTON_1 leads to the gold shop; any other button just closes the dialog.
				if (clicked == GameDialogButton.BUTTON_1)
					goToBuyGold ();
				who.close ();
			}
			// Runs for every dialog type, including ones that match neither branch and cancelled
			// purchases.
			SGBD.saveData();
		}

		/// <summary>
		/// Rebuilds before returning, so each call reflects the current profile even if it changed
		/// elsewhere.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();
			return format;
		}

		public override void leftButtonAction()
		{
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			// The unit price and the player's current gold are passed to the amount dialog; the
			// chosen amount returns later through onClick.
			showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item), UserProfilerLoader.instance.getUserProfile ().gold, text);
		}

		public override void centerButtonAction()
		{
			// This guard matters even though the button is hidden when the item is absent, because
			// the method can be called directly.
			if(isExists()){
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
					// Only the activation path switches these two items off; deactivating the
					// vaccine leaves them as they are.
					StoreBuySystem.getInstance ().deactivateDurationItem (StoreObjectController.ObjectType.Colete_Robusto, UserProfilerLoader.instance.getUserProfile ());
					StoreBuySystem.getInstance ().deactivateDurationItem (StoreObjectController.ObjectType.Colete_Simples, UserProfilerLoader.instance.getUserProfile ());
				}
				// Rebuild and push after the toggle so the Activate and Deactivate label flips at
				// once.
				initialize ();
				StoreSystemController.instance.setFormat (format);
			}
			// Called even when nothing changed because the item was absent.
			SGBD.saveData();
		}

		public override void rightButtonAction()
		{
			
		}

		/// <summary>
		/// Same test as isActivated: true only when the entry exists and its enabled flag is set.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Vacina_Zumbi);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName) && itemsMap [functionName].enabled)
				return true;
			return false;
		}

		/// <summary>
		/// Presence in the map alone counts as owning the item, whatever its enabled flag or
		/// duration.
		/// </summary>
		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Vacina_Zumbi);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName))
				return true;
			return false;
		}

		/// <summary>
		/// Produces the remaining-time string shown in the first 3D text slot.
		/// </summary>
		private string getCountItem()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Vacina_Zumbi);
			string result = StoreFormatMenu.DEACTIVATE_TEXT;
			if (itemsMap.ContainsKey(functionName))
				result = UtilsClass.formatTime ((int)itemsMap [functionName].duration);
			return result;
		}

		/// <summary>
		/// A missing entry reads as not activated, so the activated tag and the Deactivate button
		/// never appear for an unowned item.
		/// </summary>
		private bool isActivated()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Vacina_Zumbi);
			if (itemsMap.ContainsKey (functionName))
				return itemsMap [functionName].enabled;
			return false;
		}

	}


	/// <summary>
	/// Store entry for Potencializador_Arma; the same flow as the vaccine class but with no
	/// cross-item deactivation.
	/// </summary>
	public class Potencializador_Arma_StoreObjectManager : StoreObjectManager
	{
		public Potencializador_Arma_StoreObjectManager()
		{
			initialize ();
		}

		public override void initialize()
		{
			item = StoreObjectController.ObjectType.Potencializador_Arma;
			string infoText,time;
			infoText = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Potencializador_Arma_Bonus);
			// The duration label states 8 minutes as fixed text.
			time = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 8 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);
			format = new StoreFormatMenu ();
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (infoText, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, time);
			string space = ITEMS_INFORMATION.GET_ITEM_PRICE (item).ToString ("N");
			format.set3DTexts (getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, space);
			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Potencializador_Arma));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);
			if (isExists ()) {
				if(!isActivated()){
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				}else{
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Identical dialog handling: buy on the purchase dialog, offer the gold shop on the
		/// more-gold dialog, then save on every path.
		/// </summary>
		public override void onClick(GameDialog who,GameDialogButton clicked,int operationReturn)
		{
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					bool enoughGold = StoreBuySystem.getInstance ().buyDurationItem (item, UserProfilerLoader.instance.getUserProfile (), ITEMS_INFORMATION.GET_ITEM_PRICE (item), operationReturn);
					showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item),enoughGold);
					initialize ();
					StoreSystemController.instance.setFormat (format);
					who.close ();
				}else
					who.close ();
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1)
					goToBuyGold ();
				who.close ();
			}
			SGBD.saveData();
		}

		public override StoreFormatMenu getFormat()
		{
			// Rebuilding here keeps the returned menu consistent with the profile at the moment it
			// is requested.
			initialize ();
			return format;
		}

		public override void leftButtonAction()
		{
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item), UserProfilerLoader.instance.getUserProfile ().gold, text);
		}

		/// <summary>
		/// Toggles only this item's enabled state; no other item is touched.
		/// </summary>
		public override void centerButtonAction()
		{
			if(isExists()){
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				}
				initialize ();
				StoreSystemController.instance.setFormat (format);
			}
			SGBD.saveData();
		}

		public override void rightButtonAction()
		{

		}

		/// <summary>
		/// Looks up the entry name through ITEM_STORE_INFO rather than the item field, so it works
		/// even before initialize has set item.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Potencializador_Arma);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName) && itemsMap [functionName].enabled)
				return true;
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Potencializador_Arma);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName))
				return true;
			return false;
		}

		/// <summary>
		/// Shows the remaining time or DEACTIVATE_TEXT, the same rule as the vaccine class.
		/// </summary>
		private string getCountItem()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Potencializador_Arma);
			string result = StoreFormatMenu.DEACTIVATE_TEXT;
			if (itemsMap.ContainsKey(functionName))
				result = UtilsClass.formatTime ((int)itemsMap [functionName].duration);
			return result;
		}

		private bool isActivated()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Potencializador_Arma);
			if (itemsMap.ContainsKey (functionName))
				return itemsMap [functionName].enabled;
			return false;
		}
	}

	/// <summary>
	/// Store entry for Replicador_Score, with the same buy, activate and save flow as the classes
	/// above.
	/// </summary>
	public class Replicador_Score_StoreObjectManager : StoreObjectManager
	{
		public Replicador_Score_StoreObjectManager()
		{
			initialize ();
		}

		public override void initialize()
		{
			item = StoreObjectController.ObjectType.Replicador_Score;
			string infoText,time;
			infoText = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Replicador_Score_Bonus);
			// The duration label states 7 minutes as fixed text.
			time = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 7 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);
			format = new StoreFormatMenu ();
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (infoText, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, time);
			string space = ITEMS_INFORMATION.GET_ITEM_PRICE (item).ToString ("N");
			format.set3DTexts (getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, space);
			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Replicador_Score));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);
			if (isExists ()) {
				if(!isActivated()){
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				}else{
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		public override void onClick(GameDialog who,GameDialogButton clicked,int operationReturn)
		{
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					// If the buy fails for lack of gold, the menu is still rebuilt and the
					// purchase dialog still closes; the more-gold dialog stays as a separate step.
					bool enoughGold = StoreBuySystem.getInstance ().buyDurationItem (item, UserProfilerLoader.instance.getUserProfile (), ITEMS_INFORMATION.GET_ITEM_PRICE (item), operationReturn);
					showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item),enoughGold);
					initialize ();
					StoreSystemController.instance.setFormat (format);
					who.close ();
				}else
					who.close ();
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1)
					goToBuyGold ();
				who.close ();
			}
			SGBD.saveData();
		}

		public override StoreFormatMenu getFormat()
		{
			initialize ();
			return format;
		}

		public override void leftButtonAction()
		{
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item), UserProfilerLoader.instance.getUserProfile ().gold, text);
		}

		public override void centerButtonAction()
		{
			// Activation is offered only for an owned item; activating or deactivating this one
			// leaves the other timed items unchanged.
			if(isExists()){
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				}
				initialize ();
				StoreSystemController.instance.setFormat (format);
			}
			SGBD.saveData();
		}

		public override void rightButtonAction()
		{

		}

		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Replicador_Score);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName) && itemsMap [functionName].enabled)
				return true;
			return false;
		}

		/// <summary>
		/// Presence check that drives whether the center button is shown at all.
		/// </summary>
		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Replicador_Score);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName))
				return true;
			return false;
		}

		private string getCountItem()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Replicador_Score);
			string result = StoreFormatMenu.DEACTIVATE_TEXT;
			if (itemsMap.ContainsKey(functionName))
				result = UtilsClass.formatTime ((int)itemsMap [functionName].duration);
			return result;
		}

		private bool isActivated()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Replicador_Score);
			if (itemsMap.ContainsKey (functionName))
				return itemsMap [functionName].enabled;
			return false;
		}

	}

	/// <summary>
	/// Store entry for Super_Velocidade, with the same buy, activate and save flow.
	/// </summary>
	public class Super_Velocidade_StoreObjectManager : StoreObjectManager
	{
		public Super_Velocidade_StoreObjectManager()
		{
			initialize ();
		}

		public override void initialize()
		{
			item = StoreObjectController.ObjectType.Super_Velocidade;
			string infoText,time;
			infoText = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Super_Velocidade_Bonus);
			// The duration label states 4 minutes as fixed text.
			time = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 4 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);
			format = new StoreFormatMenu ();
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (infoText, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, time);
			string space = ITEMS_INFORMATION.GET_ITEM_PRICE (item).ToString ("N");
			format.set3DTexts (getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, space);
			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Super_Velocidade));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);
			if (isExists ()) {
				if(!isActivated()){
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				}else{
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		public override void onClick(GameDialog who,GameDialogButton clicked,int operationReturn)
		{
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					// Uses the same unit price for the buy and for the more-gold dialog, so both
					// see the same figure.
					bool enoughGold = StoreBuySystem.getInstance ().buyDurationItem (item, UserProfilerLoader.instance.getUserProfile (), ITEMS_INFORMATION.GET_ITEM_PRICE (item), operationReturn);
					showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item),enoughGold);
					initialize ();
					StoreSystemController.instance.setFormat (format);
					who.close ();
				}else
					who.close ();
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1)
					goToBuyGold ();
				who.close ();
			}
			SGBD.saveData();
		}

		public override StoreFormatMenu getFormat()
		{
			initialize ();
			return format;
		}

		public override void leftButtonAction()
		{
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item), UserProfilerLoader.instance.getUserProfile ().gold, text);
		}

		public override void centerButtonAction()
		{
			// Outcome depends on the enabled flag read just now, so two quick presses toggle the
			// item on and then off.
			if(isExists()){
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				}
				initialize ();
				StoreSystemController.instance.setFormat (format);
			}
			SGBD.saveData();
		}

		public override void rightButtonAction()
		{

		}

		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Super_Velocidade);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName) && itemsMap [functionName].enabled)
				return true;
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Super_Velocidade);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName))
				return true;
			return false;
		}

		/// <summary>
		/// Re-reads the profile on every call; this value is not cached between menu rebuilds.
		/// </summary>
		private string getCountItem()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Super_Velocidade);
			string result = StoreFormatMenu.DEACTIVATE_TEXT;
			if (itemsMap.ContainsKey(functionName))
				result = UtilsClass.formatTime ((int)itemsMap [functionName].duration);
			return result;
		}

		private bool isActivated()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Super_Velocidade);
			if (itemsMap.ContainsKey (functionName))
				return itemsMap [functionName].enabled;
			return false;
		}

	}

	/// <summary>
	/// Store entry for Construtor_Primeira, the last of the five timed-item controllers, with the
	/// same flow.
	/// </summary>
	public class Construtor_Primeira_StoreObjectManager : StoreObjectManager
	{
		public Construtor_Primeira_StoreObjectManager()
		{
			initialize ();
		}

		public override void initialize()
		{
			item = StoreObjectController.ObjectType.Construtor_Primeira;
			string infoText,time;
			infoText = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Construtor_Primeira_Bonus);
			// The duration label states 10 minutes as fixed text.
			time = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 10 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);
			format = new StoreFormatMenu ();
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (infoText, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, time);
			string space = ITEMS_INFORMATION.GET_ITEM_PRICE (item).ToString ("N");
			format.set3DTexts (getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, space);
			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Construtor_Primeira));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);
			if (isExists ()) {
				if(!isActivated()){
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				}else{
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		public override void onClick(GameDialog who,GameDialogButton clicked,int operationReturn)
		{
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					// The buy call receives the profile, the unit price and the dialog's
					// operationReturn together.
					bool enoughGold = StoreBuySystem.getInstance ().buyDurationItem (item, UserProfilerLoader.instance.getUserProfile (), ITEMS_INFORMATION.GET_ITEM_PRICE (item), operationReturn);
					showMoreGoldDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item),enoughGold);
					initialize ();
					StoreSystemController.instance.setFormat (format);
					who.close ();
				}else
					who.close ();
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1)
					goToBuyGold ();
				who.close ();
			}
			// Save happens after the dialog has closed, on every branch of this handler.
			SGBD.saveData();
		}

		public override StoreFormatMenu getFormat()
		{
			initialize ();
			return format;
		}

		public override void leftButtonAction()
		{
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog(ITEMS_INFORMATION.GET_ITEM_PRICE (item), UserProfilerLoader.instance.getUserProfile ().gold, text);
		}

		public override void centerButtonAction()
		{
			// Both the activate and the deactivate branch end in a menu rebuild and push to
			// StoreSystemController.
			if(isExists()){
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (item, UserProfilerLoader.instance.getUserProfile ());
				}
				initialize ();
				StoreSystemController.instance.setFormat (format);
			}
			SGBD.saveData();
		}

		public override void rightButtonAction()
		{

		}

		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Construtor_Primeira);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName) && itemsMap [functionName].enabled)
				return true;
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Construtor_Primeira);
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			if (itemsMap.ContainsKey(functionName))
				return true;
			return false;
		}

		private string getCountItem()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Construtor_Primeira);
			string result = StoreFormatMenu.DEACTIVATE_TEXT;
			if (itemsMap.ContainsKey(functionName))
				result = UtilsClass.formatTime ((int)itemsMap [functionName].duration);
			return result;
		}

		/// <summary>
		/// A missing entry yields false, which hides the activated tag in the menu built by
		/// initialize.
		/// </summary>
		private bool isActivated()
		{
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			Dictionary<string,UserItem> itemsMap = profile.getItemsSearcher ();
			string functionName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Construtor_Primeira);
			if (itemsMap.ContainsKey (functionName))
				return itemsMap [functionName].enabled;
			return false;
		}

	}

}
