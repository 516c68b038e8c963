/*
 * Builds and runs the store page for the flashlight upgrade of the weapon held by
 * UpgradeCategoryController. Unlike the damage upgrades, this page has no damage comparison. It
 * shows only a price or purchased label in the 3D texts and a translated Enable_Flashlight line in
 * the info texts. A purchase goes from leftButtonAction to a confirmation dialog and then to
 * onClick, which calls StoreBuySystem and, on success, rebuilds and republishes the page. The page
 * is built from the constructor or getFormat only when the controller instance exists.
 */
using UnityEngine;
using Fenvario;
using GALRORAProfile;
namespace StoreManager{
	public class Lanterna_StoreObjectManager : StoreObjectManager {
		public Lanterna_StoreObjectManager(){
			if (UpgradeCategoryController.instance != null){
				initialize ();
			}
		}
		public override void initialize(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES wanted=WEAPON_UPGRADES.Lanterna;
			// If the weapon info is null or the flashlight is not a possible upgrade for this
			// weapon, format is left as it was.
			if (info != null && info.getPossibleUpgrade().isPossible(wanted)) {
				format = new StoreFormat.StoreFormatMenu();

				bool purchased=isEquipped();
				
				format.setEnabledPurchasedTag(purchased);
				
				
				string newValue3;
				if (!info.getData().existsUpgrade(wanted)){
					
					// The price is formatted with "N", so 250 shows as "250.00" under an en-US
					// culture. After the upgrade is bought, the translated Purchased term is shown
					// instead.
					newValue3=info.getPossibleUpgrade().getPrice(wanted).ToString("N");
				}else{
					newValue3=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				float efficiency=0;
				int bulletsPerBurst=0;
				int RPM=0;
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(wanted,ref efficiency,ref bulletsPerBurst,ref RPM);
				
				string newValue4=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				string newValue5;
				
				newValue5=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Enable_Flashlight);
				
				string newValue2=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Flashlight);
				
				// Of the 3D slots, only the third (price or purchased label) is visible; the first
				// two are hidden.
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue3);
				
				// The flashlight description goes in the first info slot. newValue4 always holds
				// the hidden marker and goes in the sixth, so the other five slots are all hidden.
				format.setInfoTexts(newValue5,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue4);
				
				format.setName(newValue2);
				// The left button becomes Buy only when the flashlight is neither in the weapon
				// data nor equipped; otherwise it is None.
				if (!info.getData().existsUpgrade(wanted) && !purchased){
					format.setLeftButton (StoreFormat.StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton (StoreFormat.StoreFormatMenu.ButtonsType.None);
					
				}
				format.setCenterButton (StoreFormat.StoreFormatMenu.ButtonsType.None);
				format.setRightButton (StoreFormat.StoreFormatMenu.ButtonsType.Return);
			}
		}
		public override void onClick(GameDialog who, GameDialogButton clicked,int operationReturn){
			
			// A purchase is attempted only for BUTTON_1 of a confirmation dialog.
			if (who.whoIAM () == DIALOG_TYPE.Confirmation) {
				if (clicked == GameDialogButton.BUTTON_1) {
					StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
					
					UserProfile profile=UserProfilerLoader.instance.getUserProfile ();
					bool sucess=StoreBuySystem.getInstance ().addUpgradeWeapon (info.getNameWeapon (), WEAPON_UPGRADES.Lanterna, profile);
					showMoreGoldDialog (info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Lanterna), sucess);
					// Only a successful purchase rebuilds the page, passes it to
					// StoreSystemController, and then refreshes the controller's weapon info from
					// StoreBuySystem.
					if (sucess) {
						
						initialize ();
						StoreSystemController.instance.setFormat (format);
						UpgradeCategoryController.instance.setWeaponInfo (StoreBuySystem.getInstance ().getInfo (info.getNameWeapon ()));
					}
					
				}
			}else if (who.whoIAM()==DIALOG_TYPE.More_Gold){
				if (clicked==GameDialogButton.BUTTON_1){
					goToBuyGold();
				}
				who.close();
				
			}
			// These two calls run on every path: the dialog is closed and the data saved through
			// SGBD, even after a failed purchase or an unhandled dialog type.
			who.close ();
			SGBD.saveData ();
		}
		/// <summary>
		/// Each call rebuilds from current data. If there is no controller instance, the previously
		/// built format is returned.
		/// </summary>
		public override StoreFormat.StoreFormatMenu getFormat(){
			if (UpgradeCategoryController.instance != null) {
				initialize ();
			}
			return format;
		}
		public override void leftButtonAction(){
			bool purchased=isEquipped ();
			
			// The confirmation dialog opens only when no flashlight entry is equipped.
			if (purchased==false){
				
				showConfirmationDialog ();
			}
			
		}
		public override void centerButtonAction(){
			
		}
		public override void rightButtonAction(){
			
			
			UpgradeCategoryController.instance.returnToOwner ();
			
			
		}
		/// <summary>
		/// Returns true only if the weapon data contains the flashlight and some flashlight entry
		/// in the upgrade list is equipped.
		/// </summary>
		public override bool isEquipped(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			if (info.getData ().existsUpgrade (WEAPON_UPGRADES.Lanterna)) {
				System.Collections.Generic.List<WeaponUpgrade> upgrades=info.getData ().getUpgrades ();
				for (int i=0; i<upgrades.Count; i++) {
					if (upgrades[i].getUpgrade()==WEAPON_UPGRADES.Lanterna && upgrades[i].isEquipped()){
						return true;
					}
				}
			}
			return false;
		}
	}
}
