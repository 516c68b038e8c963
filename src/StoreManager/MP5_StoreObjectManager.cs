/*
 * Handles the MP5's store entry: initialize loads its record from StoreBuySystem and rebuilds a
 * StoreFormatMenu showing stats, price or ammo counts, name and buttons that suit its state. The
 * buttons equip it, request purchase confirmation, open upgrades or ask for a magazine amount.
 * onClick receives those dialogs' answers, buys through StoreBuySystem as a primary weapon,
 * rebuilds the menu, gives it to StoreSystemController and saves through SGBD. The menu must be
 * rebuilt after each change before it is shown.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using StoreFormat;

namespace StoreManager
{

	public class MP5_StoreObjectManager : StoreObjectManager
	{
		/// <summary>
		/// Builds the first format immediately after the base gets the weapon name.
		/// </summary>
		public MP5_StoreObjectManager()
			: base (WEAPON_NAMES.MP5)
		{
			initialize ();
		}

		public override void initialize()
		{	
			// Re-read on every rebuild to pick up purchases and upgrades.
			weaponInformation = StoreBuySystem.getInstance().getInfo (WEAPON_NAMES.MP5);
			string attr1, attr2, attr3;
			// Half-to-even rounding: 12.5 shows as 12, 13.5 as 14.
			attr1 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			attr2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			attr3 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();

			format = new StoreFormatMenu();
			// Slots one, two and six hold damage, bullets per cartridge and RPM; the middle three
			// are hidden.
			format.setInfoTexts(attr1, attr3, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, attr2);

			if(weaponInformation.itBought())
			{
				// Bought: loaded over reserve, such as "30/90", with the Purchased label.
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge()+"/" + weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, amount, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else
			{
				// Unbought: price with culture separators from "N".
				string price = weaponInformation.getWeaponInformation ().getPriceWeapon ().ToString ("N");
				format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}

			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Mp5));

			// Buy only while unbought; once bought, Equip unless already equipped, then Upgrades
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
		/// Picks the branch by dialog type; the closing save runs for every dialog and button.
		/// </summary>
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{		
			WEAPON_NAMES formThisObjectManager = WEAPON_NAMES.MP5;
			// Primary, unlike the pistol entries, which pass Secundary.
			WEAPON_TYPE type = WEAPON_TYPE.Primary;

			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					// After the purchase attempt, the price and the result go to
					// showMoreGoldDialog, and the menu is rebuilt before being pushed.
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
					// operationReturn is how many magazines the player chose.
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
				// BUTTON_1 heads to buying gold; the dialog closes regardless.
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}

			SGBD.saveData();
		}

		
		/// <summary>
		/// Rebuilds so the returned menu is current.
		/// </summary>
		public override StoreFormatMenu getFormat()
		{
			initialize ();

			return format;
		}
		
		public override void leftButtonAction()
		{
			
			if (weaponInformation.itBought ()) {
				StoreBuySystem.getInstance ().equipWeapon (WEAPON_NAMES.MP5);
			} else {
				// Buying goes through a confirmation dialog; the purchase itself happens in
				// onClick on its first button.
				showConfirmationDialog ();
			}

			// Also runs when only the dialog opened; after an equip it hides the left button and
			// shows the tag.
			initialize ();
			StoreSystemController.instance.setFormat(format);
			SGBD.saveData();
		}

		public override void centerButtonAction ()
		{
			// Opens upgrades for this weapon record, with the category controller passed along.
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}

		public override void rightButtonAction()
		{
			// Request text, a line break, then the cartridge size.
			string text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine) + "\n " + weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);

			// Price per magazine, current gold, prompt and cap; the chosen count comes back in
			// onClick.
			showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice()
			                 , UserProfilerLoader.instance.getUserProfile().gold
			                 , text
			                 , getLimitBuyCartridge()
			                 );
		}

		public override bool isEquipped()
		{
			// Unbought means not equipped.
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
			// With a cap of 10 and 30 per magazine, 75 bullets is 2 whole magazines by integer
			// division, leaving 8 to buy.
			int totalBulletsActual = weaponInformation.getData().getBullets();
			int limitBuy = StoreObjectManager.CARTRIDGE_LIMIT - totalBulletsActual/weaponInformation.getWeaponInformation().getCartridgeCapacity();
			return (sbyte) limitBuy;
		}
	}

}
