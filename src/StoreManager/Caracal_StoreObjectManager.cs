/*
 * Manages the Caracal's store entry: initialize pulls the weapon record from StoreBuySystem and
 * rebuilds a new StoreFormatMenu with stats, price or ammo counts, name and buttons for its
 * current state. The left button equips the weapon or asks for purchase confirmation, the center
 * opens upgrades, and the right opens an amount dialog for magazines. Each dialog answer returns
 * through onClick, which buys, rebuilds the menu, hands it to StoreSystemController and saves
 * through SGBD.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using StoreFormat;

namespace StoreManager
{

	public class Caracal_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// The format is built here already, so getFormat is not the only way to get one.
		/// </summary>
		public Caracal_StoreObjectManager()
			: base (WEAPON_NAMES.Caracal_F)
		{
			initialize ();
		}
		
		public override void initialize()
		{	
			weaponInformation = StoreBuySystem.getInstance().getInfo (WEAPON_NAMES.Caracal_F);
			string attr1, attr2, attr3;
			// Midpoints round to even: 12.5 gives 12 and 13.5 gives 14.
			attr1 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			attr2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			attr3 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();
			
			format = new StoreFormatMenu();
			// Slots one, two and six carry damage, cartridge size and RPM; three to five are
			// hidden.
			format.setInfoTexts(attr1, attr3, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, attr2);
			
			if(weaponInformation.itBought())
			{
				// Shows loaded over reserve, for example "12/36".
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge()+"/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, amount, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else
			{
				string price = weaponInformation.getWeaponInformation ().getPriceWeapon ().ToString ("N");
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}
			
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Caracal));
			
			// Not bought: Buy only. Bought: Equip unless already equipped, then Upgrades and
			// Bullets.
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
				format.setRightButton(StoreFormatMenu.ButtonsType.Bullets);
			}
			
			format.setEnabledEquippedTag(isEquipped());
		}
		
		/// <summary>
		/// Dispatches on the dialog type and saves data after any branch, including a plain close.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{		
			WEAPON_NAMES formThisObjectManager = WEAPON_NAMES.Caracal_F;
			WEAPON_TYPE type = WEAPON_TYPE.Secundary;
			
			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					// The weapon is bought as a secondary; the price and the result go to
					// showMoreGoldDialog, and the menu is rebuilt before it is pushed so the new
					// button set appears.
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
					// operationReturn is the magazine count picked in the amount dialog.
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
				// Only BUTTON_1 goes on to buy gold; every button closes the dialog.
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}
			
			SGBD.saveData();
		}
		
		
		/// <summary>
		/// Rebuilding on each call keeps the returned menu in step with purchases made elsewhere.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			
			if (weaponInformation.itBought ()) {
				StoreBuySystem.getInstance ().equipWeapon (WEAPON_NAMES.Caracal_F);
			} else {
				showConfirmationDialog ();
			}
			
			// Rebuilt and saved even when only the confirmation was opened.
			initialize ();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}
		
		public override void centerButtonAction ()
		{
			// Hands the weapon record to the upgrade screen, together with the category
			// controller.
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}
		
		public override void rightButtonAction()
		{
			// The prompt puts the cartridge size on a second line after the request text.
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine) + "\n " + weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			
			// Passes the price per magazine, the player's gold and the magazine cap; the choice
			// comes back as operationReturn in onClick.
			showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice()
			                 , UserProfilerLoader.instance.getUserProfile().gold
			                 , text
			                 , getLimitBuyCartridge()
			                 );
		}
		
		public override bool isEquipped()
		{
			// Unbought weapons are never reported as equipped.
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
		
		/// <summary>
		/// With a limit of 10, 50 bullets and 15 per cartridge, 50/15 is 3 by integer division, so
		/// up to 7 more magazines may be bought; a partly used magazine does not count.
		/// </summary>
		private sbyte getLimitBuyCartridge()
		{
			int totalBulletsActual = weaponInformation.getData().getBullets();
			int limitBuy = StoreObjectManager.CARTRIDGE_LIMIT - totalBulletsActual/weaponInformation.getWeaponInformation().getCartridgeCapacity();
			return (sbyte) limitBuy;
		}
	}
}
