/*
 * Shows the WEAPON_NAMES.Uzi shop item as a StoreFormatMenu and handles its buttons and dialogs.
 * initialize copies the item's record from the StoreBuySystem singleton into weaponInformation and
 * builds a new format from it. Any action that changes ownership, equipment or ammo re-runs
 * initialize and passes the result to StoreSystemController. Weapon and magazine purchases are
 * requested through base-class dialogs and completed in onClick, which buys the item as a
 * Secundary weapon and saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;
using GALRORAProfile;

namespace StoreManager
{
	public class Uzi_StoreObjectManager : StoreObjectManager
	{
        /// <summary>
        /// initialize runs here so weaponInformation and format are filled before any other member
        /// uses them.
        /// </summary>
        public Uzi_StoreObjectManager() : base( WEAPON_NAMES.Uzi)
		{
            initialize();
		}

        public override void initialize()
        {
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Uzi);

            // Damage is passed through Math.Round, so 12.4 shows as 12; rate and magazine size are
            // shown as stored.
            string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

			string cartridge = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();

            // Each call makes a new menu object, so the controller keeps the old one until
            // setFormat.
            this.format = new StoreFormatMenu();
            // Only the first, second and sixth of the six info slots carry text.
            this.format.setInfoTexts(atack, cartridge, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

            if (isBought)
			{
				// When the item is owned, ammo appears as current over reserve, for example 32/96.
				string mun = weaponInformation.getWeaponInformation().getAmountActualCartridge() + "/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
                this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, mun, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            }
            else
            {
				// "N" formatting adds group separators and two decimals for the current culture,
				// so 1200 reads 1,200.00 under en-US.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
            }

            this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Uzi));

			// Buy is the only button until the item is bought. Afterwards the left slot shows
			// Equipe unless the item is equipped, and Upgrades and Bullets take the center and
			// right slots.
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
            WEAPON_NAMES myType = WEAPON_NAMES.Uzi;
            WEAPON_TYPE myWeapontype = WEAPON_TYPE.Secundary;

            // Each handled branch closes the dialog that sent the click. Other dialog types only
            // reach the save, which also runs after a cancel.
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
                    // The buy result and weapon price go to showMoreGoldDialog. Then initialize
                    // rebuilds the menu and setFormat passes the new object on.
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
					// operationReturn is passed to buyCartridgeWeapon unchanged, and the cartridge
					// price rather than the weapon price goes to showMoreGoldDialog.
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
            // Rebuilding on each call keeps the returned format matched to the current ownership
            // and equip state.
            this.initialize();
            return format;
        }

		public override void leftButtonAction()
		{
			// An owned item is equipped directly. Otherwise the confirmation dialog opens, and the
			// purchase is left to onClick; the refresh and save run in both cases.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Uzi);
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

            // The amount dialog gets the price per magazine, the player's gold, a prompt naming
            // bullets per magazine, and the cap from getLimitBuyCartridge.
            showAmountDialog( weaponInformation.getWeaponInformation().getCartridgePrice(), userProfile.gold, amountMSG ,getLimitBuyCartridge());
		}


        public override bool isEquipped()
        {
			// An item that is not bought is reported as not equipped without reading getData.
			if (weaponInformation.itBought()){
				if (weaponInformation.getData().isEquippedWeapon())
				{ return true; }
				else { return false; }}else{return false;}
        }

		/// <summary>
		/// The cap is CARTRIDGE_LIMIT minus the whole magazines held, using integer division. With
		/// a limit of 10, 70 bullets and 32 per magazine, 70 / 32 is 2, so the cap is 8. A capacity
		/// of 0 throws DivideByZeroException.
		/// </summary>
		private sbyte getLimitBuyCartridge(){int myBull = weaponInformation.getData().getBullets();int myAmountCartridge = CARTRIDGE_LIMIT - (myBull / weaponInformation.getWeaponInformation().getCartridgeCapacity()); return (sbyte)myAmountCartridge; }
	}
}
