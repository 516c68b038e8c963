/*
 * Five StoreObjectManager subclasses each run the store panel for one timed item. Each builds a
 * StoreFormatMenu from the current user profile, handles the panel's buttons and the purchase
 * dialogs, and saves after each action. initialize is the hub: the constructor, getFormat, a
 * completed Buy and a center-button toggle all call it, so the menu is rebuilt from scratch each
 * time rather than patched. All state lives in the shared user profile's item dictionary, keyed by
 * ITEM_STORE_INFO.GET_ACTION_ITEM_NAME: a present key means the item is owned, and its enabled
 * flag means it is active. Activating some items also deactivates the items grouped with them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using GALRORAProfile;
using StoreFormat;

namespace StoreManager
{
	/// <summary>
	/// Store entry for Bolsa_Pequena. Activating it switches off Bolsa_Grande, and
	/// Bolsa_Grande_StoreObjectManager does the reverse, so through these buttons at most one of
	/// the two ends up enabled.
	/// </summary>
	public class Bolsa_Pequena_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// Builds the menu at once, so format is never null when it is first read. This means the
		/// translator and user profile must already be available when the object is constructed.
		/// </summary>
		public Bolsa_Pequena_StoreObjectManager ()
		{
			initialize ();
		}

		/// <summary>
		/// Rebuilds this.item and this.format from the live profile on every call; every field set
		/// here is overwritten, so no leftovers from an earlier state survive. Callers that need
		/// the refreshed menu shown must pass this.format to StoreSystemController.setFormat
		/// afterwards.
		/// </summary>
		public override void initialize(){
			this.item = StoreObjectController.ObjectType.Bolsa_Pequena;
			// Label is the translated Bonus term followed by ": " and the item's own translated
			// bonus term.
			string desc = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bolsa_Pequena_Bonus);
			// The minute count is literal text inside the label and is not read from any item
			// data, so changing the item's real duration elsewhere will not update this string.
			string durationCount = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 3 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);

			// A new StoreFormatMenu on each call, so any reference held to the previous one goes
			// stale after initialize runs again.
			this.format = new StoreFormatMenu (); 
			format.setEnabledActivatedTag (isActivated ());
			// Only the first and last info slots carry text; the four middle slots get
			// DEACTIVATE_TEXT.
			format.setInfoTexts (desc, 
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				durationCount);
			
			// The "N" format gives group separators and, by default, two decimals in the current
			// culture, so a price of 1500 shows as "1,500.00" under en-US.
			string price = ITEMS_INFORMATION.GET_ITEM_PRICE (this.item).ToString ("N");
			// The first 3D text is the remaining-time string from getCountItem, or DEACTIVATE_TEXT
			// when the item is not owned; the middle slot is always DEACTIVATE_TEXT.
			format.set3DTexts (this.getCountItem (), StoreFormatMenu.DEACTIVATE_TEXT, price);

			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bolsa_Pequena));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);

			// The center button has three states: None when the profile has no entry, Activate
			// when the entry is disabled, and Deactivate when it is enabled. This matches the
			// branches in centerButtonAction.
			if (this.isExists ()) {
				if (!this.isActivated()) {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				} else {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else {
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			}

			// No right button, which matches the empty rightButtonAction.
			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Handles both the amount dialog opened by leftButtonAction and the More_Gold dialog. The
		/// dialog type is checked first, then the pressed button. A dialog of any other type is
		/// neither acted on nor closed, but the data is still saved.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					// The success flag returned here is kept only for showMoreGoldDialog. The menu
					// is rebuilt whether or not the purchase went through, and operationReturn is
					// passed on unchanged from the dialog.
					bool succedOperation = StoreBuySystem.getInstance ().buyDurationItem (
						                                   StoreObjectController.ObjectType.Bolsa_Pequena, 
						                                   UserProfilerLoader.instance.getUserProfile (),
						                                   ITEMS_INFORMATION.GET_ITEM_PRICE(this.item),
						                                   operationReturn);
					// Called on both success and failure; the flag lets the base method decide
					// what to show.
					this.showMoreGoldDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), succedOperation);

					// Rebuild, then push, then close: initialize replaces this.format, so
					// setFormat must come after it or the panel would keep the old menu.
					this.initialize ();
					StoreSystemController.instance.setFormat (this.format);
					who.close ();
				} else {
					who.close ();
				}
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				// Only BUTTON_1 leads to goToBuyGold; any other button just closes the dialog.
				if (clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold ();
				}
				who.close ();
			}
			// Reached on every path through onClick, including Cancel, so cancelling a dialog
			// still writes data.
			SGBD.saveData ();
		}

		/// <summary>
		/// Rebuilds before returning, so the caller always gets a menu that reflects the profile at
		/// that moment, not one cached from construction.
		/// </summary>
		public override StoreFormatMenu getFormat(){
			this.initialize ();
			return this.format;
		}

		/// <summary>
		/// Opens the amount picker with the unit price and the player's current gold. The purchase
		/// itself happens later, in onClick, once that dialog reports Buy.
		/// </summary>
		public override void leftButtonAction(){
			string title = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), UserProfilerLoader.instance.getUserProfile ().gold, title);
		}

		/// <summary>
		/// Toggles the item if the profile has an entry for it; with no entry it does nothing
		/// except save. The menu is rebuilt and pushed only in the owned case.
		/// </summary>
		public override void centerButtonAction(){
			if (this.isExists ()) {
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Pequena, 
						UserProfilerLoader.instance.getUserProfile ());	
				} else {
					// Activation comes first, then the rival item is deactivated.
					// deactivateDurationItem is called even when Bolsa_Grande is not owned or
					// already off.
					StoreBuySystem.getInstance ().activateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Pequena, 
						UserProfilerLoader.instance.getUserProfile ());
					
					// Keeps the two bag items exclusive; the deactivate branch above does not
					// touch Bolsa_Grande.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Grande, 
						UserProfilerLoader.instance.getUserProfile ());
				}
				// Refresh after the toggle so the center button flips between Activate and
				// Deactivate.
				this.initialize ();
				StoreSystemController.instance.setFormat (this.format);
			}
			// Runs whether or not the item exists.
			SGBD.saveData ();
		}

		/// <summary>
		/// Left empty because initialize always sets the right button to None.
		/// </summary>
		public override void rightButtonAction(){
		}

		/// <summary>
		/// True only when the profile has an entry for this item and that entry is enabled. This
		/// gives the same result as the private isActivated.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Pequena);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName) && items [searchName].enabled) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Ownership test: key presence alone, whatever the enabled flag or remaining duration is.
		/// </summary>
		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Pequena);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the formatted remaining duration of the owned entry, or DEACTIVATE_TEXT when
		/// there is none. The value is cast to int before UtilsClass.formatTime sees it.
		/// </summary>
		private string getCountItem(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Pequena);
			string count = StoreFormatMenu.DEACTIVATE_TEXT;
			if (items.ContainsKey (searchName)) {
				count = UtilsClass.formatTime ((int) items [searchName].duration);
			}
			return count;
		}

		/// <summary>
		/// A missing entry counts as not activated, so initialize and centerButtonAction treat an
		/// unowned item as inactive.
		/// </summary>
		private bool isActivated(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Pequena);
			if (items.ContainsKey (searchName)) {
				return items [searchName].enabled;
			}
			return false;
		}
	}

	/// <summary>
	/// Mirror of Bolsa_Pequena_StoreObjectManager for Bolsa_Grande. Activating it switches off
	/// Bolsa_Pequena, keeping the pair exclusive.
	/// </summary>
	public class Bolsa_Grande_StoreObjectManager : StoreObjectManager
	{
		public Bolsa_Grande_StoreObjectManager ()
		{
			initialize ();
		}

		public override void initialize(){
			this.item = StoreObjectController.ObjectType.Bolsa_Grande;
			string desc = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bolsa_Grande_Bonus);
			// This label states 10 minutes; as with the other items, it is fixed text.
			string durationCount = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 10 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);

			this.format = new StoreFormatMenu (); 
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (desc, 
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				durationCount);
			
			string price = ITEMS_INFORMATION.GET_ITEM_PRICE (this.item).ToString ("N");
			format.set3DTexts (this.getCountItem (), StoreFormatMenu.DEACTIVATE_TEXT, price);

			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bolsa_Grande));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);

			if (this.isExists ()) {
				if (!this.isActivated()) {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				} else {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else {
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			}

			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Same dialog flow as the other managers: buy, then show the gold result, rebuild, push,
		/// close, and always save at the end.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					bool succedOperation = StoreBuySystem.getInstance ().buyDurationItem (
						StoreObjectController.ObjectType.Bolsa_Grande, 
						UserProfilerLoader.instance.getUserProfile (),
						ITEMS_INFORMATION.GET_ITEM_PRICE(this.item),
						operationReturn);
					this.showMoreGoldDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), succedOperation);
					
					this.initialize ();
					StoreSystemController.instance.setFormat (this.format);
					who.close ();
				} else {
					who.close ();
				}
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold ();
				}
				who.close ();
			}
			SGBD.saveData ();
		}

		public override StoreFormatMenu getFormat(){
			this.initialize ();
			return this.format;
		}

		public override void leftButtonAction(){
			string title = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), UserProfilerLoader.instance.getUserProfile ().gold, title);
		}

		/// <summary>
		/// Same three-step toggle as the other managers; the profile is fetched again for each
		/// StoreBuySystem call.
		/// </summary>
		public override void centerButtonAction(){
			if (this.isExists ()) {
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Grande, 
						UserProfilerLoader.instance.getUserProfile ());	
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Grande, 
						UserProfilerLoader.instance.getUserProfile ());
					// Deactivates the smaller bag after activating this one; the order matches
					// Bolsa_Pequena's toggle.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Bolsa_Pequena, 
						UserProfilerLoader.instance.getUserProfile ());
				}
				this.initialize ();
				StoreSystemController.instance.setFormat (this.format);
			}
			SGBD.saveData ();
		}

		public override void rightButtonAction(){
		}

		/// <summary>
		/// Same rule as isActivated: the entry exists and is enabled.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Grande);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName) && items [searchName].enabled) {
				return true;
			}
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Grande);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Falls back to DEACTIVATE_TEXT when the Bolsa_Grande entry is absent.
		/// </summary>
		private string getCountItem(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Grande);
			string count = StoreFormatMenu.DEACTIVATE_TEXT;
			if (items.ContainsKey (searchName)) {
				count = UtilsClass.formatTime ((int)items [searchName].duration);
			}
			return count;
		}

		private bool isActivated(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Bolsa_Grande);
			if (items.ContainsKey (searchName)) {
				return items [searchName].enabled;
			}
			return false;
		}
	}

	/// <summary>
	/// Store entry for Maquina_Moeda. Unlike the bag and vest managers, activating it deactivates
	/// no other item.
	/// </summary>
	public class Maquina_Moeda_StoreObjectManager : StoreObjectManager
	{
		public Maquina_Moeda_StoreObjectManager ()
		{
			initialize ();
		}

		public override void initialize(){
			this.item = StoreObjectController.ObjectType.Maquina_Moeda;
			string desc = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Maquina_Moeda_Bonus);
			// This label states 5 minutes.
			string durationCount = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 5 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);

			this.format = new StoreFormatMenu (); 
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (desc, 
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				durationCount);

			string price = ITEMS_INFORMATION.GET_ITEM_PRICE (this.item).ToString ("N");
			format.set3DTexts (this.getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, price);

			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Maquina_Moeda));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);

			if (this.isExists ()) {
				if (!this.isActivated()) {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				} else {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else {
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			}

			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Same Purchase_Amount and More_Gold handling as the other managers, with Maquina_Moeda
		/// passed as the item bought.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					bool succedOperation = StoreBuySystem.getInstance ().buyDurationItem (
						StoreObjectController.ObjectType.Maquina_Moeda, 
						UserProfilerLoader.instance.getUserProfile (),
						ITEMS_INFORMATION.GET_ITEM_PRICE(this.item),
						operationReturn);
					this.showMoreGoldDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), succedOperation);

					this.initialize ();
					StoreSystemController.instance.setFormat (this.format);
					who.close ();
				} else {
					who.close ();
				}
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold ();
				}
				who.close ();
			}
			SGBD.saveData ();
		}

		public override StoreFormatMenu getFormat(){
			this.initialize ();
			return this.format;
		}

		public override void leftButtonAction(){
			string title = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), UserProfilerLoader.instance.getUserProfile ().gold, title);
		}

		/// <summary>
		/// Only the item's own state changes here; no other item is switched off.
		/// </summary>
		public override void centerButtonAction(){
			if (this.isExists ()) {
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Maquina_Moeda, 
						UserProfilerLoader.instance.getUserProfile ());	
				} else {
					// Activation is not paired with any deactivate call, so this item can stay
					// enabled alongside any other.
					StoreBuySystem.getInstance ().activateDurationItem (
						StoreObjectController.ObjectType.Maquina_Moeda, 
						UserProfilerLoader.instance.getUserProfile ());
				}
				this.initialize ();
				StoreSystemController.instance.setFormat (this.format);
			}
			// Save runs even when the item is not owned and nothing changed.
			SGBD.saveData ();
		}

		public override void rightButtonAction(){
		}

		/// <summary>
		/// True only for an owned and enabled Maquina_Moeda entry.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Maquina_Moeda);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName) && items [searchName].enabled) {
				return true;
			}
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Maquina_Moeda);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Remaining-time text for Maquina_Moeda, or DEACTIVATE_TEXT when it is not owned.
		/// </summary>
		private string getCountItem(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Maquina_Moeda);
			string count = StoreFormatMenu.DEACTIVATE_TEXT;
			if (items.ContainsKey (searchName)) {
				count = UtilsClass.formatTime ((int) items [searchName].duration);
			}
			return count;
		}

		private bool isActivated(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Maquina_Moeda);
			if (items.ContainsKey (searchName)) {
				return items [searchName].enabled;
			}
			return false;
		}
	}

	/// <summary>
	/// Store entry for Colete_Simples. Activating it deactivates both Colete_Robusto and
	/// Vacina_Zumbi.
	/// </summary>
	public class Colete_Simples_StoreObjectManager : StoreObjectManager
	{
		public Colete_Simples_StoreObjectManager ()
		{
			initialize ();
		}

		public override void initialize(){
			this.item = StoreObjectController.ObjectType.Colete_Simples;
			string desc = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Colete_Simples_Bonus);
			// This label states 5 minutes.
			string durationCount = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 5 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);

			this.format = new StoreFormatMenu (); 
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (desc, 
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				durationCount);

			string price = ITEMS_INFORMATION.GET_ITEM_PRICE (this.item).ToString ("N");
			format.set3DTexts (this.getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, price);

			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Colete_Simples));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);

			if (this.isExists ()) {
				if (!this.isActivated()) {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				} else {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else {
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			}

			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Same dialog flow as the others; Colete_Simples is the item passed to buyDurationItem.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					bool succedOperation = StoreBuySystem.getInstance ().buyDurationItem (
						StoreObjectController.ObjectType.Colete_Simples, 
						UserProfilerLoader.instance.getUserProfile (),
						ITEMS_INFORMATION.GET_ITEM_PRICE(this.item),
						operationReturn);
					this.showMoreGoldDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), succedOperation);

					this.initialize ();
					StoreSystemController.instance.setFormat (this.format);
					who.close ();
				} else {
					who.close ();
				}
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold ();
				}
				who.close ();
			}
			SGBD.saveData ();
		}

		public override StoreFormatMenu getFormat(){
			this.initialize ();
			return this.format;
		}

		public override void leftButtonAction(){
			string title = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), UserProfilerLoader.instance.getUserProfile ().gold, title);
		}

		/// <summary>
		/// Toggle for Colete_Simples; the deactivate branch switches off only this item.
		/// </summary>
		public override void centerButtonAction(){
			if (this.isExists ()) {
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Colete_Simples, 
						UserProfilerLoader.instance.getUserProfile ());	
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (
						StoreObjectController.ObjectType.Colete_Simples, 
						UserProfilerLoader.instance.getUserProfile ());
					// First rival turned off after activation; Colete_Robusto's manager turns this
					// item off in the same way.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Colete_Robusto, 
						UserProfilerLoader.instance.getUserProfile ());
					// Vacina_Zumbi is deactivated here too, so activating Colete_Simples leaves
					// neither of those two enabled.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Vacina_Zumbi,
						UserProfilerLoader.instance.getUserProfile ());
				}
				this.initialize ();
				StoreSystemController.instance.setFormat (this.format);
			}
			SGBD.saveData ();
		}

		public override void rightButtonAction(){
		}

		/// <summary>
		/// True only for an owned and enabled Colete_Simples entry.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Simples);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName) && items [searchName].enabled) {
				return true;
			}
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Simples);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Falls back to DEACTIVATE_TEXT when no Colete_Simples entry exists.
		/// </summary>
		private string getCountItem(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Simples);
			string count = StoreFormatMenu.DEACTIVATE_TEXT;
			if (items.ContainsKey (searchName)) {
				count = UtilsClass.formatTime ((int) items [searchName].duration);
			}
			return count;
		}

		private bool isActivated(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Simples);
			if (items.ContainsKey (searchName)) {
				return items [searchName].enabled;
			}
			return false;
		}
	}

	/// <summary>
	/// Store entry for Colete_Robusto, the counterpart of Colete_Simples. Activating it deactivates
	/// Colete_Simples and Vacina_Zumbi.
	/// </summary>
	public class Colete_Robusto_StoreObjectManager : StoreObjectManager
	{
		public Colete_Robusto_StoreObjectManager ()
		{
			initialize ();
		}

		public override void initialize(){
			this.item = StoreObjectController.ObjectType.Colete_Robusto;
			string desc = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Bonus) + ": " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Colete_Robusto_Bonus);
			// This label states 7 minutes.
			string durationCount = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Duration) + ": 7 " + TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Minutes);

			this.format = new StoreFormatMenu (); 
			format.setEnabledActivatedTag (isActivated ());
			format.setInfoTexts (desc, 
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,
				durationCount);

			string price = ITEMS_INFORMATION.GET_ITEM_PRICE (this.item).ToString ("N");
			format.set3DTexts (this.getCountItem(), StoreFormatMenu.DEACTIVATE_TEXT, price);

			format.setName (TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Colete_Robusto));
			format.setLeftButton (StoreFormatMenu.ButtonsType.Buy);

			if (this.isExists ()) {
				if (!this.isActivated()) {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Activate);
				} else {
					format.setCenterButton (StoreFormatMenu.ButtonsType.Deactivate);
				}
			} else {
				format.setCenterButton (StoreFormatMenu.ButtonsType.None);
			}

			format.setRightButton (StoreFormatMenu.ButtonsType.None);
		}

		/// <summary>
		/// Same dialog flow, buying Colete_Robusto; the price lookup is repeated for the buy call
		/// and for the gold dialog.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if (who.whoIAM () == DIALOG_TYPE.Purchase_Amount) {
				if (clicked == GameDialogButton.Buy) {
					bool succedOperation = StoreBuySystem.getInstance ().buyDurationItem (
						StoreObjectController.ObjectType.Colete_Robusto, 
						UserProfilerLoader.instance.getUserProfile (),
						ITEMS_INFORMATION.GET_ITEM_PRICE(this.item),
						operationReturn);
					this.showMoreGoldDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), succedOperation);

					this.initialize ();
					StoreSystemController.instance.setFormat (this.format);
					who.close ();
				} else {
					who.close ();
				}
			} else if (who.whoIAM () == DIALOG_TYPE.More_Gold) {
				if (clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold ();
				}
				who.close ();
			}
			SGBD.saveData ();
		}

		public override StoreFormatMenu getFormat(){
			this.initialize ();
			return this.format;
		}

		public override void leftButtonAction(){
			string title = TranslatorFactory.getTranslater ().getTerm (TRANSLATABLE_TERMS.Select_The_Amount_Of_Items);
			showAmountDialog (ITEMS_INFORMATION.GET_ITEM_PRICE (this.item), UserProfilerLoader.instance.getUserProfile ().gold, title);
		}

		/// <summary>
		/// Toggle for Colete_Robusto, following the same sequence: activate or deactivate, rebuild,
		/// push, save.
		/// </summary>
		public override void centerButtonAction(){
			if (this.isExists ()) {
				if (isActivated ()) {
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Colete_Robusto, 
						UserProfilerLoader.instance.getUserProfile ());	
				} else {
					StoreBuySystem.getInstance ().activateDurationItem (
						StoreObjectController.ObjectType.Colete_Robusto, 
						UserProfilerLoader.instance.getUserProfile ());
					// Deactivates the other vest after activation, so the two vest items are not
					// left enabled together through these buttons.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Colete_Simples, 
						UserProfilerLoader.instance.getUserProfile ());
					// Vacina_Zumbi is switched off on this path as well, in the same way as in
					// Colete_Simples' toggle.
					StoreBuySystem.getInstance ().deactivateDurationItem (
						StoreObjectController.ObjectType.Vacina_Zumbi,
						UserProfilerLoader.instance.getUserProfile ());
				}
				this.initialize ();
				StoreSystemController.instance.setFormat (this.format);
			}
			SGBD.saveData ();
		}

		public override void rightButtonAction(){
		}

		/// <summary>
		/// True only when the Colete_Robusto entry exists and is enabled.
		/// </summary>
		public override bool isEquipped(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Robusto);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName) && items [searchName].enabled) {
				return true;
			}
			return false;
		}

		private bool isExists(){
			UserProfile profile = UserProfilerLoader.instance.getUserProfile ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Robusto);
			Dictionary <string, UserItem> items = profile.getItemsSearcher ();
			if (items.ContainsKey (searchName)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Remaining-time text for Colete_Robusto, or DEACTIVATE_TEXT when it is absent.
		/// </summary>
		private string getCountItem(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Robusto);
			string count = StoreFormatMenu.DEACTIVATE_TEXT;
			if (items.ContainsKey (searchName)) {
				count = UtilsClass.formatTime ((int) items [searchName].duration);
			}
			return count;
		}

		/// <summary>
		/// A missing Colete_Robusto entry reads as inactive, which leads initialize to set the
		/// center button to None instead of Activate.
		/// </summary>
		private bool isActivated(){
			Dictionary <string, UserItem> items = UserProfilerLoader.instance.getUserProfile ().getItemsSearcher ();
			string searchName = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME (StoreObjectController.ObjectType.Colete_Robusto);
			if (items.ContainsKey (searchName)) {
				return items [searchName].enabled;
			}
			return false;
		}
	}
}
