/*
 * Controls the Glock's store entry: initialize reads its record from StoreBuySystem and rebuilds a
 * StoreFormatMenu with stats, price or ammo counts, name and state-dependent buttons. The left
 * button equips it or opens a purchase confirmation, the center goes to upgrades and the right
 * asks how many magazines to buy. Confirmations and amounts return in onClick, which buys through
 * StoreBuySystem, rebuilds and pushes the menu to StoreSystemController, then saves with SGBD.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using StoreFormat;

namespace StoreManager
{

	public class Glock_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// initialize runs right away, so format is never read before it is built.
		/// </summary>
		public Glock_StoreObjectManager()
			: base (WEAPON_NAMES.Glock_G25)
		{
			initialize ();
		}
		
		public override void initialize()
		{	
			// Fetched again on every rebuild so state changes show up.
			weaponInformation = StoreBuySystem.getInstance().getInfo (WEAPON_NAMES.Glock_G25);
			string attr1, attr2, attr3;
			// Rounding is half to even, so 13.5 becomes 14 and 12.5 becomes 12.
			attr1 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			attr2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			attr3 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();
			
			format = new StoreFormatMenu();
			// Only slots one, two and six are used, for damage, cartridge size and RPM.
			format.setInfoTexts(attr1, attr3, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, attr2);
			
			if(weaponInformation.itBought())
			{
				// Loaded over reserve, e.g. "17/34", marked Purchased.
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge()+"/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, amount, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else
			{
				// The price uses the "N" format with culture-specific separators.
				string price = weaponInformation.getWeaponInformation ().getPriceWeapon ().ToString ("N");
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}
			
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Glock));
			
			// Until bought only Buy is offered; then Equip, absent while equipped, plus Upgrades
			// and Bullets.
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
		/// whoIAM selects the branch; data is saved at the end in every case.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{		
			WEAPON_NAMES formThisObjectManager = WEAPON_NAMES.Glock_G25;
			WEAPON_TYPE type = WEAPON_TYPE.Secundary;
			
			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					// Bought as a secondary; price and success go to showMoreGoldDialog, then the
					// rebuilt menu replaces the shown one.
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
					// operationReturn is the magazine count from the amount dialog.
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
				// BUTTON_1 opens gold buying; any button closes.
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}
			
			SGBD.saveData();
		}
		
		
		/// <summary>
		/// Returns a newly rebuilt menu, not a cached one.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			
			if (weaponInformation.itBought ()) {
				StoreBuySystem.getInstance ().equipWeapon (WEAPON_NAMES.Glock_G25);
			} else {
				// The actual purchase waits for the confirmation's first button in onClick.
				showConfirmationDialog ();
			}
			
			// Runs after either branch, so the equip state shows at once.
			initialize ();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}
		
		public override void centerButtonAction ()
		{
			// Passes the weapon record to the upgrade screen along with the category controller.
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}
		
		public override void rightButtonAction()
		{
			// Request text, then the cartridge size on its own line.
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine) + "\n " + weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			
			// Sends the magazine price, the player's gold, the prompt and the cap; the selection
			// returns through onClick.
			showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice()
			                 , UserProfilerLoader.instance.getUserProfile().gold
			                 , text
			                 , getLimitBuyCartridge()
			                 );
		}
		
		public override bool isEquipped()
		{
			// False for any unbought weapon, whatever its stored data holds.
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
			// With a cap of 10 and 25 per magazine, 60 bullets gives 60/25 = 2 whole magazines,
			// leaving 8; remainders are dropped.
			int totalBulletsActual = weaponInformation.getData().getBullets();
			int limitBuy = StoreObjectManager.CARTRIDGE_LIMIT - totalBulletsActual/weaponInformation.getWeaponInformation().getCartridgeCapacity();
			return (sbyte) limitBuy;
		}
	}
}
