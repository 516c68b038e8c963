/*
 * Shows the WEAPON_NAMES.Facao shop item as a StoreFormatMenu and handles its buttons and dialogs.
 * Each initialize call reloads the record from StoreBuySystem and builds a new format with damage
 * and an SPM-labelled rate, with no ammo count. Buying is confirmed in a dialog whose answer
 * reaches onClick, which buys the item as a White weapon, rebuilds and passes the format to
 * StoreSystemController, and saves through SGBD.
 */
using System;
using UnityEngine;
using StoreFormat;

namespace StoreManager
{
	public class Facao_StoreObjectManager : StoreObjectManager
	{
		public Facao_StoreObjectManager() : base( WEAPON_NAMES.Facao)
		{
			initialize();
		}

		public override void initialize()
		{
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Facao);

			// Damage is rounded with Math.Round before it is shown; the rate is shown as stored.
			string atack = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + System.Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.SPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();

			this.format = new StoreFormatMenu();

			// Only the first and sixth info slots carry text; the other four are switched off.
			this.format.setInfoTexts(atack, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);

			bool isBought = weaponInformation.itBought();

			if (isBought)
			{
				// Once owned, the item shows only the Purchased label, with no price or ammo.
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}
			else
			{
				string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
				this.format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}

			this.format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Facao));

			// Buy is the only button until the item is bought. After that the left slot shows
			// Equipe, or None once equipped, beside Upgrades.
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
			// Confirmation and More_Gold are the only dialog types handled; any other type reaches
			// only the save.
			if (who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if (clicked == GameDialogButton.BUTTON_1)
				{
					// The menu is rebuilt after the purchase and passed to the controller again,
					// because initialize replaced the format object it held.
					bool isBought = StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.Facao, WEAPON_TYPE.White, UserProfilerLoader.instance.getUserProfile());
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
			this.initialize();
			return format;
		}

		public override void leftButtonAction()
		{
			// An owned item is equipped directly. Otherwise only the confirmation dialog opens,
			// and the purchase happens later in onClick.
			if (weaponInformation.itBought() == true){ StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.Facao);
			}else{ showConfirmationDialog();} 

			initialize(); StoreSystemController.instance.setFormat(format); SGBD.saveData();
		}

		public override void centerButtonAction()
		{
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}

		/// <summary>
		/// The right button is None in both states initialize builds, so this has nothing to do.
		/// </summary>
		public override void rightButtonAction()
		{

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
	}
}
