/*
 * Runs the store page for WEAPON_NAMES.AUG_A3. initialize pulls the weapon's record from the
 * StoreBuySystem singleton and builds the StoreFormatMenu the store shows. Every state change
 * rebuilds that menu and passes it to StoreSystemController. The left, center and right buttons
 * either act directly or open a dialog; buying the weapon or its cartridges happens only when that
 * dialog answers through onClick, which branches on the dialog type. Both onClick and
 * leftButtonAction end by saving through SGBD.saveData.
 */
using System;

namespace StoreManager {

	public class Aug_a3_StoreObjectManager : StoreObjectManager {

		public Aug_a3_StoreObjectManager() : base(WEAPON_NAMES.AUG_A3) {
			this.initialize();
		}

		/// <summary>
		/// Creates a new format object on each call, so the field always holds the latest menu and
		/// earlier references go stale.
		/// </summary>
		public override void initialize() {
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.AUG_A3);

			string dmg = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			string bpc = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();

			format = new StoreFormat.StoreFormatMenu();
			// The slot order is damage, bullets per cartridge, three switched-off slots, then RPM.
			format.setInfoTexts(dmg, bpc, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			if(weaponInformation.itBought()) {
				string cartridges = weaponInformation.getWeaponInformation().getAmountActualCartridge() + "/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, cartridges, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			} else {
				// The price text uses the culture-aware "N" format, for example 1200 as "1,200.00"
				// in en-US.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, price);
			}

			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.augA3));

			// Upgrades and Bullets are offered only after purchase. The Equipe option is hidden
			// while the weapon is equipped, so the left button shows nothing then.
			if(!weaponInformation.itBought()) {
				format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
				format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
				format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
			} else {
				if(this.isEquipped()) {
					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
				} else {
					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Equipe);
				}
				format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.Upgrades);
				format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.Bullets);
			}

			format.setEnabledEquippedTag(this.isEquipped());
		}

		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
			WEAPON_NAMES wpn = WEAPON_NAMES.AUG_A3;
			WEAPON_TYPE wType = WEAPON_TYPE.Primary;
			if(who.whoIAM() == DIALOG_TYPE.Confirmation) {
				if(clicked == GameDialogButton.BUTTON_1) {
					bool isItBought = StoreBuySystem.getInstance().buyWeapon(wpn, wType, UserProfilerLoader.instance.getUserProfile());
					this.showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), isItBought);
					// This must follow buyWeapon so that a successful purchase switches the menu
					// from the price and Buy layout to the owned layout.
					this.initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();
				} else {
					who.close();
				}
			} else if(who.whoIAM() == DIALOG_TYPE.Purchase_Amount) {
				if(clicked == GameDialogButton.Buy) {
					bool isItBought = StoreBuySystem.getInstance().buyCartridgeWeapon(wpn, UserProfilerLoader.instance.getUserProfile(), operationReturn);
					this.showMoreGoldDialog(weaponInformation.getWeaponInformation().getCartridgePrice(), isItBought);
					this.initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();
				} else {
					who.close();
				} 
			} else if(who.whoIAM() == DIALOG_TYPE.More_Gold) {
				if(clicked == GameDialogButton.BUTTON_1) {
					this.goToBuyGold();
				}
				who.close();
			}
			// Saves even when the dialog was cancelled or matched no branch.
			SGBD.saveData();
		}

		public override StoreFormat.StoreFormatMenu getFormat() {
			this.initialize();
			return format;
		}

		public override void leftButtonAction() {
			if(weaponInformation.itBought()) {
				StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.AUG_A3);
			} else {
				// For an unbought weapon this only opens the confirmation; the gold is spent
				// later, in onClick.
				this.showConfirmationDialog();
			}
			this.initialize();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}

		public override void centerButtonAction() {
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(),weaponInformation);
		}

		public override void rightButtonAction() {
			string title = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine) + "\n "+ weaponInformation.getWeaponInformation().getCartridgeCapacity() + " "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			this.showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice(), UserProfilerLoader.instance.getUserProfile().gold, title, this.getLimitBuyCartridge());
		}

		public override bool isEquipped() {
			// Short-circuits to false for an unbought weapon without reading its equipped flag.
			return this.weaponInformation.itBought()?(this.weaponInformation.getData().isEquippedWeapon()?true:false):false;
		}

		private sbyte getLimitBuyCartridge() {
			int bullets = this.weaponInformation.getData().getBullets();
			// Subtracts the number of whole magazines already held: 100 bullets with capacity 30
			// gives 3. A capacity of zero throws DivideByZeroException.
			int limit = StoreObjectManager.CARTRIDGE_LIMIT - (bullets/this.weaponInformation.getWeaponInformation().getCartridgeCapacity());
			// Under the default unchecked conversion, a value outside the sbyte range wraps to its
			// low byte.
			return (sbyte)limit;
		}
	}
}
