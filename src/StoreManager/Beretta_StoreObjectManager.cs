/*
 * Builds and drives the Beretta's store entry: initialize reads the weapon record from
 * StoreBuySystem and rebuilds a fresh StoreFormatMenu for its bought and equipped state. The left
 * button equips the weapon or opens a purchase confirmation, and the answer to that dialog comes
 * back through onClick. After each change the menu is rebuilt, handed to StoreSystemController and
 * saved with SGBD. This entry shows "--" as its reserve count and sets no right button.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using StoreFormat;

namespace StoreManager
{

	public class Beretta_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// Runs initialize at once so a format already exists before any caller reads it.
		/// </summary>
		public Beretta_StoreObjectManager()
			: base (WEAPON_NAMES.Beretta)
		{
			initialize ();
		}
		
		public override void initialize()
		{	
			weaponInformation = StoreBuySystem.getInstance().getInfo (WEAPON_NAMES.Beretta);
			string attr1, attr2, attr3;
			// Math.Round rounds a midpoint to the even neighbour, so a damage of 12.5 shows as 12
			// and 13.5 as 14.
			attr1 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			attr2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			attr3 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();
			
			format = new StoreFormatMenu();
			// Of the six info slots, the first holds damage, the second bullets per cartridge and
			// the last the RPM; the three between are switched off.
			format.setInfoTexts(attr1, attr3, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, attr2);
			
			if(weaponInformation.itBought())
			{
				// Only the loaded count is real, so 15 loaded shows as "15/--".
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge()+"/" + "--";
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, amount, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else
			{
				// The "N" format adds group separators and decimals for the current culture.
				string price = weaponInformation.getWeaponInformation ().getPriceWeapon ().ToString ("N");
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}
			
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Beretta));
			
			// An unbought weapon offers only Buy; a bought one offers Equip unless it is already
			// equipped, plus Upgrades in the center.
			if(!weaponInformation.itBought())
			{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy)	;
				format.setCenterButton(StoreFormatMenu.ButtonsType.None);
				format.setRightButton(StoreFormatMenu.ButtonsType.None);
			}else
			{
				if(isEquipped())
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
				else
					format.setLeftButton(StoreFormatMenu.ButtonsType.Equipe);
				
				format.setCenterButton(StoreFormatMenu.ButtonsType.Upgrades);
				format.setRightButton(StoreFormatMenu.ButtonsType.None);
			}
			
			format.setEnabledEquippedTag(isEquipped());
		}
		
		/// <summary>
		/// whoIAM tells apart the dialogs this entry opened; operationReturn is read only on the
		/// Purchase_Amount branch, and the save at the end runs for any dialog and button.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{		
			WEAPON_NAMES formThisObjectManager = WEAPON_NAMES.Beretta;
			WEAPON_TYPE type = WEAPON_TYPE.Secundary;
			
			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					// The Secundary slot type goes with the purchase; the price and the result go
					// to showMoreGoldDialog, then the menu is rebuilt and pushed so it shows the
					// new state.
					bool operationResult = StoreBuySystem.getInstance().buyWeapon(formThisObjectManager, type, UserProfilerLoader.instance.getUserProfile());
					showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), operationResult);
					initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();
				}else
					who.close();
			}
			
			else if(who.whoIAM() == DIALOG_TYPE.Purchase_Amount)
			{
				if(clicked == GameDialogButton.Buy)
				{
					bool operationResult = StoreBuySystem.getInstance().buyCartridgeWeapon(formThisObjectManager, UserProfilerLoader.instance.getUserProfile(), operationReturn);
					showMoreGoldDialog(weaponInformation.getWeaponInformation().getCartridgePrice(), operationResult);
					initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();
				}
				else
					who.close();
			}
			
			else if(who.whoIAM() == DIALOG_TYPE.More_Gold)
			{
				// BUTTON_1 leads to the gold shop; the dialog closes either way.
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}
			
			SGBD.saveData();
		}
		
		
		/// <summary>
		/// Rebuilds first, so callers get a menu that matches the current stored state, not the one
		/// from construction.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			
			if (weaponInformation.itBought ()) {
				StoreBuySystem.getInstance ().equipWeapon (WEAPON_NAMES.Beretta);
			} else {
				// The purchase happens later, in onClick, when the confirmation's first button is pressed.
				showConfirmationDialog ();
			}
			
			// Runs on both branches, so a new equip shows at once.
			initialize ();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}
		
		public override void centerButtonAction ()
		{
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}
		
		public override void rightButtonAction()
		{
		}
		
		/// <summary>
		/// A weapon that is not bought counts as not equipped, whatever its data says.
		/// </summary>
		public override bool isEquipped()
		{
			if( weaponInformation.itBought() )
			{
				if( weaponInformation.getData().isEquippedWeapon() )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		
		private sbyte getLimitBuyCartridge()
		{
			int totalBulletsActual = weaponInformation.getData().getBullets();
			int limitBuy = StoreObjectManager.CARTRIDGE_LIMIT - totalBulletsActual/weaponInformation.getWeaponInformation().getCartridgeCapacity();
			return (sbyte) limitBuy;
		}
	}
}
