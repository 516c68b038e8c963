/*
 * Runs the Desert Eagle's entry in the store: initialize fetches its record from StoreBuySystem
 * and creates a new StoreFormatMenu holding stats, price or ammo counts, name and the buttons that
 * fit. The buttons equip the weapon, start a confirmed purchase, open upgrades or open an amount
 * dialog for magazines. Dialog answers arrive in onClick, which performs the purchase, rebuilds
 * and republishes the menu through StoreSystemController and saves with SGBD. Every path that
 * changes state calls initialize before format is read.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using StoreFormat;

namespace StoreManager
{

	public class Desert_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// The base receives the weapon name; initialize then prepares the first format.
		/// </summary>
		public Desert_StoreObjectManager()
			: base (WEAPON_NAMES.Desert_Eagle)
		{
			initialize ();
		}
		
		public override void initialize()
		{	
			// Reloaded on each rebuild, so later purchases and upgrades are reflected.
			weaponInformation = StoreBuySystem.getInstance().getInfo (WEAPON_NAMES.Desert_Eagle);
			string attr1, attr2, attr3;
			// Damage is rounded half to even, so 12.5 appears as 12.
			attr1 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			attr2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			attr3 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();
			
			format = new StoreFormatMenu();
			// Damage, cartridge size and RPM fill slots one, two and six; the others are
			// deactivated.
			format.setInfoTexts(attr1, attr3, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, attr2);
			
			if(weaponInformation.itBought())
			{
				// Bought weapons show loaded over reserve, such as "7/21", beside the Purchased
				// label.
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge()+"/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, amount, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else
			{
				// Unbought weapons show the price formatted with culture separators.
				string price = weaponInformation.getWeaponInformation ().getPriceWeapon ().ToString ("N");
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}
			
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Desert));
			
			// Buy alone until bought; afterwards Equip, which is hidden while equipped, plus
			// Upgrades and Bullets.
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
		/// Handles the answer of any dialog this entry opened; the final save runs however it was
		/// answered.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{		
			WEAPON_NAMES formThisObjectManager = WEAPON_NAMES.Desert_Eagle;
			WEAPON_TYPE type = WEAPON_TYPE.Secundary;
			
			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					// A secondary weapon purchase; the price and the result are passed to
					// showMoreGoldDialog before the menu is rebuilt and shown again.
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
					// operationReturn carries the number of magazines selected.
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
				// BUTTON_1 moves on to buying gold; the dialog closes on any button.
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}
			
			SGBD.saveData();
		}
		
		
		/// <summary>
		/// Rebuilds every time, so the menu matches the saved state.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			
			if (weaponInformation.itBought ()) {
				StoreBuySystem.getInstance ().equipWeapon (WEAPON_NAMES.Desert_Eagle);
			} else {
				// The buy happens in onClick once the confirmation's first button is pressed.
				showConfirmationDialog ();
			}
			
			// Applies to both branches; after an equip the left button becomes None and the tag
			// appears.
			initialize ();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}
		
		public override void centerButtonAction ()
		{
			// Hands the weapon record and the category controller to the upgrade screen.
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}
		
		public override void rightButtonAction()
		{
			// The request text, then a new line with the bullets per cartridge.
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine) + "\n " + weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			
			// Magazine price, current gold, prompt and cap go to the amount dialog; onClick
			// receives the chosen count.
			showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice()
			                 , UserProfilerLoader.instance.getUserProfile().gold
			                 , text
			                 , getLimitBuyCartridge()
			                 );
		}
		
		public override bool isEquipped()
		{
			// Only a bought weapon can report true.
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
			// Integer division counts only whole magazines: 50 bullets at 15 each is 3, so a limit
			// of 10 leaves 7 to buy.
			int totalBulletsActual = weaponInformation.getData().getBullets();
			int limitBuy = StoreObjectManager.CARTRIDGE_LIMIT - totalBulletsActual/weaponInformation.getWeaponInformation().getCartridgeCapacity();
			return (sbyte) limitBuy;
		}
	}
}
