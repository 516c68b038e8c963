/*
 * Shows the WEAPON_NAMES.Faca shop item as a StoreFormatMenu and handles its buttons and dialogs.
 * initialize reloads the record from StoreBuySystem and builds a new format showing only damage
 * and a rate labelled with the SPM term. There is no ammo count, and the right button stays None.
 * Buying goes through a confirmation dialog whose answer reaches onClick, which buys the item as a
 * White weapon, passes the rebuilt format to StoreSystemController and saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;

namespace StoreManager
{
	public class Faca_StoreObjectManager : StoreObjectManager
	{
        public Faca_StoreObjectManager() : base( WEAPON_NAMES.Faca)
		{
            initialize();
		}

        public override void initialize()
        {
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Faca);

			// Damage is rounded with Math.Round, so 34.5 shows as 34 under its default to-even
			// rule.
			string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

            // A new menu object is made on every call, so the controller only sees changes after
            // setFormat.
            this.format = new StoreFormatMenu();

			// Only the first and sixth info slots carry text; the four between them get
			// DEACTIVATE_TEXT.
			this.format.setInfoTexts(atack, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

            if (isBought)
			{
                this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
            }
            else
            {
				// "N" formatting adds group separators and two decimals for the current culture.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
            }

            this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Faca));

			// Buy is the only button until the item is bought. After that the left slot shows
			// Equipe, or None once equipped, next to Upgrades.
			if (!isBought){
                this.format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
                this.format.setCenterButton(StoreFormatMenu.ButtonsType.None);
                this.format.setRightButton(StoreFormatMenu.ButtonsType.None);
            }else{if (isEquipped()){this.format.setLeftButton(StoreFormatMenu.ButtonsType.None);}else{this.format.setLeftButton(StoreFormatMenu.ButtonsType.Equipe);}
                this.format.setCenterButton(StoreFormatMenu.ButtonsType.Upgrades);
                this.format.setRightButton(StoreFormatMenu.ButtonsType.None);
            } 
            this.format.setEnabledEquippedTag(isEquipped()); 
		}

		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{
            // Only Confirmation and More_Gold dialogs are handled; any other type goes straight to
            // the save.
            if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
                    // initialize runs after the purchase so the menu reflects it, and setFormat
                    // follows because initialize replaced the format object.
                    bool isBought = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Faca, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
                    this.showMoreGoldDialog( this.weaponInformation.getWeaponInformation().getPriceWeapon() , isBought);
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
            // Rebuilding here keeps the returned format in step with the current ownership state.
            this.initialize();
            return format;
        }

		public override void leftButtonAction()
		{
			// An owned item is equipped directly; otherwise the confirmation dialog opens and the
			// purchase waits for onClick. The refresh and save run either way.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Faca);
			}else{ showConfirmationDialog();} 

			initialize(); StoreSystemController.instance.setFormat(format); SGBD.saveData();
		}

		public override void centerButtonAction()
		{
            UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}

		/// <summary>
		/// The right button is None in every state this class builds, so nothing is offered here.
		/// </summary>
		public override void rightButtonAction()
		{
			
		}

        public override bool isEquipped()
        {
			// Returns false for an item that is not bought, without reading getData.
			if (weaponInformation.itBought()){
				if (weaponInformation.getData().isEquippedWeapon())
				{ return true; }
				else { return false; }}else{return false;}
        }
	}
}
