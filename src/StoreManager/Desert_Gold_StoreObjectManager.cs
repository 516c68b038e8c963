/*
 * Shows the WEAPON_NAMES.Desert_Eagle_Gold shop item as a StoreFormatMenu and handles its buttons
 * and dialogs. initialize reloads the item's record from the StoreBuySystem singleton into
 * weaponInformation and builds a new format from it. Any action that changes ownership, equipment
 * or ammo re-runs initialize and passes the new format to StoreSystemController. Purchases start
 * as base-class dialogs and finish in onClick, which buys the item as a Secundary weapon and then
 * saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;
using GALRORAProfile;

namespace StoreManager
{
	public class Desert_Gold_StoreObjectManager : StoreObjectManager
	{
        /// <summary>
        /// Calling initialize here fills weaponInformation and format before any other member reads
        /// them.
        /// </summary>
        public Desert_Gold_StoreObjectManager() : base( WEAPON_NAMES.Desert_Eagle_Gold)
		{
            initialize();
		}

        public override void initialize()
        {
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Desert_Eagle_Gold);

            // Damage goes through Math.Round, so 47.6 shows as 48; rate of fire and magazine size
            // are shown as stored.
            string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

			string cartridge = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();

            // initialize makes a new menu object on every call, so anyone still holding the
            // previous format sees stale data until it is given this one.
            this.format = new StoreFormatMenu();
            // Only the first, second and sixth of the six info slots carry text; the other three
            // get DEACTIVATE_TEXT.
            this.format.setInfoTexts(atack, cartridge, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

            if (isBought)
			{
				string mun = weaponInformation.getWeaponInformation().getAmountActualCartridge() + "/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
                this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, mun, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            }
            else
            {
				// The "N" format adds group separators and two decimals for the current culture,
				// so 1500 reads 1,500.00 under en-US.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
            }

            this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Desert_Gold));

			// Until the item is bought only Buy is offered. Once it is owned, the left slot shows
			// Equipe unless the item is already equipped, and Upgrades and Bullets fill the other
			// two slots.
			if (!isBought){
                this.format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
                this.format.setCenterButton(StoreFormatMenu.ButtonsType.None);
                this.format.setRightButton(StoreFormatMenu.ButtonsType.None);
            }else{if (isEquipped()){this.format.setLeftButton(StoreFormatMenu.ButtonsType.None);}else{this.format.setLeftButton(StoreFormatMenu.ButtonsType.Equipe);}
                this.format.setCenterButton(StoreFormatMenu.ButtonsType.Upgrades);
                this.format.setRightButton(StoreFormatMenu.ButtonsType.Bullets);
            }
            this.format.setEnabledEquippedTag(isEquipped());
		}

		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{
            WEAPON_NAMES myType = WEAPON_NAMES.Desert_Eagle_Gold;
            WEAPON_TYPE myWeapontype = WEAPON_TYPE.Secundary;

            // Each branch closes the dialog that raised the click. A click from any other dialog
            // type only reaches the save at the end, which also runs after cancels.
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
                    // The buy result and price go to showMoreGoldDialog. initialize then rebuilds
                    // the menu from the updated record, and setFormat is needed because initialize
                    // replaced the object the controller held.
                    bool isBought = StoreBuySystem.getInstance().buyWeapon(myType, myWeapontype, UserProfilerLoader.instance.getUserProfile());
                    this.showMoreGoldDialog( this.weaponInformation.getWeaponInformation().getPriceWeapon(), isBought);
                    this.initialize();
                    StoreSystemController.instance.setFormat(this.format);
                    who.close();
				}
				else
				{
                    who.close();
				}
			}
			else if (who.whoIAM() == DIALOG_TYPE.Purchase_Amount)
			{
				if (clicked == GameDialogButton.Buy)
				{
					// operationReturn, which arrives with the click, is passed to
					// buyCartridgeWeapon unchanged. The cartridge price, not the weapon price,
					// goes to showMoreGoldDialog.
					bool isBought = StoreBuySystem.getInstance().buyCartridgeWeapon(myType, UserProfilerLoader.instance.getUserProfile(), operationReturn);
					this.showMoreGoldDialog( this.weaponInformation.getWeaponInformation().getCartridgePrice(), isBought);
					this.initialize();
					StoreSystemController.instance.setFormat(this.format);
					who.close();
				}
				else
				{
					who.close();
				}
			}
			else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
					this.goToBuyGold();
				}
				who.close();
			}

            SGBD.saveData();
		}

        public override StoreFormatMenu getFormat()
        {
            // Rebuilding on each call means callers get a format that matches the current
            // ownership and equip state.
            this.initialize();
            return format;
        }

		public override void leftButtonAction()
		{
			// An owned item is equipped at once. Otherwise this only opens the confirmation
			// dialog, and the purchase waits for onClick. The refresh and save after this run in
			// both cases.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Desert_Eagle_Gold);
			}else{ showConfirmationDialog();} 

			initialize(); StoreSystemController.instance.setFormat(format); SGBD.saveData();
		}

		public override void centerButtonAction()
		{
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}

		public override void rightButtonAction()
		{
			string amountMSG = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine)
								+ "\n " + weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " 
								+ TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			

            UserProfile userProfile = UserProfilerLoader.instance.getUserProfile();

            // The amount dialog gets the price per magazine, the player's current gold, a prompt
            // naming the bullets per magazine, and the cap from getLimitBuyCartridge.
            showAmountDialog( weaponInformation.getWeaponInformation().getCartridgePrice(), userProfile.gold, amountMSG ,getLimitBuyCartridge());
		}


        public override bool isEquipped()
        {
			// An item that is not bought is never reported as equipped, and getData is read only
			// after itBought is true.
			if (weaponInformation.itBought()){
				if (weaponInformation.getData().isEquippedWeapon())
				{ return true; }
				else { return false; }}else{return false;}
        }

		/// <summary>
		/// The cap is CARTRIDGE_LIMIT minus the whole magazines already held, using integer
		/// division. With a limit of 10, 25 bullets and 7 per magazine, 25 / 7 is 3, so the cap is
		/// 7. A capacity of 0 throws DivideByZeroException.
		/// </summary>
		private sbyte getLimitBuyCartridge(){int myBull = weaponInformation.getData().getBullets();int myAmountCartridge = CARTRIDGE_LIMIT - (myBull / weaponInformation.getWeaponInformation().getCartridgeCapacity()); return (sbyte)myAmountCartridge; }
	}
}
