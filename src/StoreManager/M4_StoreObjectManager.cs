/*
 * Drives the store entry for the M4 rifle by rebuilding a StoreFormatMenu from the current
 * purchase and equip state and reacting to the three store buttons and the dialogs they open.
 * Every button path and every confirmed dialog calls initialize again and pushes the fresh format
 * to StoreSystemController, so the menu follows the latest state. onClick saves data through SGBD
 * after any dialog. Purchases go through StoreBuySystem. A purchase that does not go through may
 * open a more-gold dialog, and a yes answer there leads to the gold store.
 */
using System;
using StoreFormat;
namespace StoreManager
{
	public class M4_StoreObjectManager : StoreObjectManager {


		public M4_StoreObjectManager() : base(WEAPON_NAMES.M4){
			initialize ();

		}
		
		/// <summary>
		/// Re-reads the weapon information on each call, so texts and buttons reflect purchases
		/// made since the last call. Info slots hold damage rounded to a whole number, then bullets
		/// per cartridge, then three markers, then rpm.
		/// </summary>
		public override void initialize(){
			weaponInformation = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.M4);
			string damage = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage) + ": " + Math.Round(weaponInformation.getWeaponInformation().getDamage());
			string rpm = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM) + ": " + weaponInformation.getWeaponInformation().getShotPerMinute();
			string bulletsPerCartridge = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge) + ": " + weaponInformation.getWeaponInformation().getCartridgeCapacity();
			
			format = new StoreFormatMenu();
			
			format.setInfoTexts(damage,bulletsPerCartridge, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, rpm);
			
			// When bought, the bottom text is loaded and reserve cartridges (for example 2 and 5
			// give "2/5"), and the price slot holds the translated Purchased term. When not
			// bought, only the price is set, formatted with the "N" numeric format.
			if(weaponInformation.itBought()){
				string amount = weaponInformation.getWeaponInformation().getAmountActualCartridge() + "/"+ weaponInformation.getWeaponInformation().getAmountReserveCartridge();
				
				format.set3DTexts((StoreFormatMenu.DEACTIVATE_TEXT),amount ,TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased));
			}else{
                string price = weaponInformation.getWeaponInformation().getPriceWeapon().ToString("N");
                format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT, price);
			}
			
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.M4));
			
			// Unbought weapons offer only Buy. Bought ones offer Equip unless already equipped,
			// plus Upgrades and Bullets.
			if(!weaponInformation.itBought()){
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				format.setCenterButton(StoreFormatMenu.ButtonsType.None);
				format.setRightButton(StoreFormatMenu.ButtonsType.None);
			}else{
				if(isEquipped()){
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.Equipe);
				}
				
				format.setCenterButton(StoreFormatMenu.ButtonsType.Upgrades);
				format.setRightButton(StoreFormatMenu.ButtonsType.Bullets);
			}
			
			format.setEnabledEquippedTag(isEquipped());
		}
		
		public override void onClick (GameDialog who,GameDialogButton clicked, int operationReturn)
		{
			WEAPON_NAMES weaponName = WEAPON_NAMES.M4;
			WEAPON_TYPE weaponType = WEAPON_TYPE.Primary;

			if(who.whoIAM() == DIALOG_TYPE.Confirmation){
				// Button index 0 is the yes answer of the confirmation dialog that
				// leftButtonAction opens.
				if((int)clicked == 0){//yes
					bool alreadyEffectPurchase = StoreBuySystem.getInstance().buyWeapon(weaponName,weaponType, UserProfilerLoader.instance.getUserProfile());
					showMoreGoldDialog(weaponInformation.getWeaponInformation().getPriceWeapon(), alreadyEffectPurchase);
					
					initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();
				}else{
					who.close();
				}
			}else if(who.whoIAM() == DIALOG_TYPE.Purchase_Amount){
				if(clicked == GameDialogButton.Buy){
					
					// operationReturn carries the value returned by the amount dialog that
					// rightButtonAction opens, and it is passed on to the cartridge purchase.
					bool alreadyEffectPurchase = StoreBuySystem.getInstance().buyCartridgeWeapon(weaponName, UserProfilerLoader.instance.getUserProfile(), operationReturn);
					
					showMoreGoldDialog(weaponInformation.getWeaponInformation().getCartridgePrice(), alreadyEffectPurchase);
					
					initialize();
					StoreSystemController.instance.setFormat(format);
					who.close();	
				}else{
					who.close();
				}
			}else if(who.whoIAM() == DIALOG_TYPE.More_Gold){
				if((int)clicked == 0){//yes
					goToBuyGold();
				}
				who.close();
			}
			
			SGBD.saveData();
		}

		public override StoreFormatMenu getFormat(){
			initialize();
			return format;
		}
		
		public override void leftButtonAction(){
			if(weaponInformation.itBought()){
				StoreBuySystem.getInstance().equipWeapon(WEAPON_NAMES.M4);
			}else{
				showConfirmationDialog();
			}
			
			initialize();
			StoreSystemController.instance.setFormat(format);
			
			SGBD.saveData();
		}
		
		public override void centerButtonAction (){
			UpgradeCategoryController.instance.setOwner(StoreSystemController.instance.getCategoryController(), weaponInformation);
		}
		
		public override void rightButtonAction (){
			string title = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Select_The_Amount_Of_Magazine)+"\n "+ weaponInformation.getWeaponInformation().getCartridgeCapacity() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets_Per_Cartridge);
			showAmountDialog(weaponInformation.getWeaponInformation().getCartridgePrice(),UserProfilerLoader.instance.getUserProfile().gold, title, getLimitBuyCartridge());
		}
		
		public override bool isEquipped(){
			if(weaponInformation.itBought()){
				if(weaponInformation.getData().isEquippedWeapon()){
					return true;
				}
				return false;
			}
			
			return false;
		}
		
		private sbyte getLimitBuyCartridge(){
			int actualBullets = weaponInformation.getData().getBullets();
			
			// Subtracts whole magazines already held from CARTRIDGE_LIMIT using integer division.
			// For example, 95 bullets at 30 per cartridge count as 3 magazines, so the amount
			// dialog gets a limit of 17.
			int bullets = StoreObjectManager.CARTRIDGE_LIMIT - (actualBullets/ weaponInformation.getWeaponInformation().getCartridgeCapacity());
			
			return (sbyte)bullets;
		}
	}
}
