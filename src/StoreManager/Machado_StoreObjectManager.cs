/*
 * Shows the WEAPON_NAMES.Machado shop item as a StoreFormatMenu and handles its buttons and
 * dialogs. initialize reloads the record from StoreBuySystem and rebuilds the format from scratch,
 * showing damage and an SPM-labelled rate, and no ammo. A purchase is confirmed in a dialog whose
 * answer reaches onClick. onClick buys the item as a White weapon, passes the rebuilt format to
 * StoreSystemController and saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;

namespace StoreManager
{
	public class Machado_StoreObjectManager : StoreObjectManager
	{
		public Machado_StoreObjectManager() : base( WEAPON_NAMES.Machado)
		{
			initialize();
		}

		public override void initialize()
		{
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Machado);

			// Math.Round means a damage of 52.5 shows as 52 under its default to-even rounding.
			string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

			this.format = new StoreFormatMenu();

			// Only the first and sixth info slots are filled; DEACTIVATE_TEXT hides the rest.
			this.format.setInfoTexts(atack, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

			if (isBought)
			{
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}
			else
			{
				// The price is shown with "N" formatting: group separators and two decimals for
				// the current culture.
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}

			this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Machado));

			// The only button is Buy until the item is bought. Owned items get Equipe, or None
			// once equipped, plus Upgrades.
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
			// Each handled branch closes its dialog; dialog types other than these two only
			// trigger the save.
			if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
					// initialize runs after the buy so the menu shows the new state, and setFormat
					// follows because a new format object was made.
					bool isBought = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Machado, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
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
			// Rebuilding on each call keeps the returned format current.
			this.initialize();
			return format;
		}

		public override void leftButtonAction()
		{
			// An owned item is equipped immediately. Otherwise the confirmation dialog opens, and
			// the refresh and save run anyway.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Machado);
			}else{ showConfirmationDialog();} 

			initialize(); StoreSystemController.instance.setFormat(format); SGBD.saveData();
		}

		public override void centerButtonAction()
		{
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}

		public override void rightButtonAction()
		{

		}

		public override bool isEquipped()
		{
			// Returns false for an item that is not bought; otherwise it returns the record's
			// equipped flag.
			if (weaponInformation.itBought()){
				if (weaponInformation.getData().isEquippedWeapon())
				{ return true; }
				else { return false; }}else{return false;}
		}
	}
}
