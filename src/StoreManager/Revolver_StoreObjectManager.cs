/*
 * Shows the WEAPON_NAMES.Revolver_Python shop item as a StoreFormatMenu and handles its buttons
 * and dialogs. initialize reloads the item's record from StoreBuySystem into weaponInformation and
 * builds a new format. Any action that changes ownership, equipment or ammo re-runs initialize and
 * passes the result to StoreSystemController. Weapon and magazine purchases start as base-class
 * dialogs and finish in onClick, which buys the item as a Secundary weapon and saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;
using GALRORAProfile;

namespace StoreManager
{
	public class Revolver_StoreObjectManager : StoreObjectManager
	{
        /// <summary>
        /// The constructor calls initialize, so weaponInformation and format exist before any other
        /// member runs.
        /// </summary>
        public Revolver_StoreObjectManager() : base( WEAPON_NAMES.Revolver_Python)
		{
            initialize();
		}

        public override void initialize()
        {
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Revolver_Python);

            // Damage passes through Math.Round, so 47.6 shows as 48; rate and magazine size are
            // shown unchanged.
            string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

			string cartridge = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();

            // A fresh menu object is created each call, so the controller only sees it after
            // setFormat.
            this.format = new StoreFormatMenu();
            // The first, second and sixth info slots hold text; the remaining three get
            // DEACTIVATE_TEXT.
            this.format.setInfoTexts(atack, cartridge, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

            if (isBought)
			{
				// An owned item shows its ammo as current over reserve, for example 6/18, next to
				// the Purchased label.
				string mun = weaponInformation.getWeaponInformation().getAmountActualCartridge() + "/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
                this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, mun, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            }
            else
            {
				// "N" adds group separators and two decimals for the current culture, so 2500
				// reads 2,500.00 under en-US.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
            }

            this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Revolver));

			// Only Buy appears until the item is bought. Owned items offer Equipe unless already
			// equipped, plus Upgrades and Bullets.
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
            WEAPON_NAMES myType = WEAPON_NAMES.Revolver_Python;
            WEAPON_TYPE myWeapontype = WEAPON_TYPE.Secundary;

            // Every handled branch closes its dialog. Any other dialog type falls through to the
            // save, which also runs after cancels.
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
                    // After the buy attempt, the price and result go to showMoreGoldDialog. The
                    // menu is then rebuilt and passed on again, because initialize replaced the
                    // object the controller held.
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
					// operationReturn from the click goes to buyCartridgeWeapon unchanged, and the
					// cartridge price is what showMoreGoldDialog receives.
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
            // Rebuilding on each call returns a format that matches the current state.
            this.initialize();
            return format;
        }

		public override void leftButtonAction()
		{
			// An owned item is equipped at once. Otherwise only the confirmation dialog opens, and
			// the purchase waits for onClick; the refresh and save run either way.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Revolver_Python);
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

            // The amount dialog receives the price per magazine, the player's gold, a prompt with
            // bullets per magazine, and the cap from getLimitBuyCartridge.
            showAmountDialog( weaponInformation.getWeaponInformation().getCartridgePrice(), userProfile.gold, amountMSG ,getLimitBuyCartridge());
		}


        public override bool isEquipped()
        {
			// An item that is not bought is never reported as equipped, and getData is read only
			// once itBought is true.
			if (weaponInformation.itBought()){
				if (weaponInformation.getData().isEquippedWeapon())
				{ return true; }
				else { return false; }}else{return false;}
        }

		/// <summary>
		/// The cap is CARTRIDGE_LIMIT minus the whole magazines held, using integer division. With
		/// a limit of 10, 20 bullets and 6 per magazine, 20 / 6 is 3, so 7 more can be bought. A
		/// capacity of 0 throws DivideByZeroException.
		/// </summary>
		private sbyte getLimitBuyCartridge(){int myBull = weaponInformation.getData().getBullets();int myAmountCartridge = CARTRIDGE_LIMIT - (myBull / weaponInformation.getWeaponInformation().getCartridgeCapacity()); return (sbyte)myAmountCartridge; }
	}
}
