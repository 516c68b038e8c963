/*
 * Builds and runs the store page for the sight upgrade of the weapon held by
 * UpgradeCategoryController. initialize reads the weapon's possible upgrades and current data to
 * fill a new StoreFormatMenu with the price, the damage bonus, an optional RPM bonus and a line
 * from current to projected damage. getNewDamage produces the projected damage by simulating the
 * equipped sight on the weapon's data. Purchases go through leftButtonAction, a confirmation
 * dialog and onClick, which calls StoreBuySystem and, on success, rebuilds the page and
 * republishes it. The constructor and getFormat build the page only when the controller instance
 * exists.
 */
using UnityEngine;
using Fenvario;
using GALRORAProfile;
namespace StoreManager{
	public class Mira_StoreObjectManager : StoreObjectManager {
		public Mira_StoreObjectManager(){
			if (UpgradeCategoryController.instance != null){
				initialize ();
			}
		}
		public override void initialize(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES wanted=WEAPON_UPGRADES.Mira;
			// A null weapon info or a sight that is not possible for this weapon skips the whole
			// rebuild, so format keeps its earlier value.
			if (info != null && info.getPossibleUpgrade().isPossible(wanted)) {
				format = new StoreFormat.StoreFormatMenu();
				bool purchased=isEquipped();
				
				format.setEnabledPurchasedTag(purchased);
				
				
				string newValue3;
				if (!info.getData().existsUpgrade(wanted)){
					
					// Under an en-US culture, "N" turns 800 into "800.00". Once the sight exists
					// in the weapon data, the translated Purchased term takes this slot.
					newValue3=info.getPossibleUpgrade().getPrice(wanted).ToString("N");
				}else{
					newValue3=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				float efficiency=0;
				int bulletsPerBurst=0;
				int RPM=0;
				// efficiency, bulletsPerBurst and RPM come back by reference for the sight alone,
				// not summed with other upgrades.
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(wanted,ref efficiency,ref bulletsPerBurst,ref RPM);
				
				string newValue4=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency+".";
				string newValue5;
				
				// The RPM line appears only when the sight's own RPM bonus is above zero; with 0
				// the sixth info slot is hidden.
				if (RPM>0){
					newValue5=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+RPM+".";
				}else{
					newValue5=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue;
				
				if (!info.getData().existsUpgrade(wanted)) {
					// The current damage is rounded half-to-even by Math.Round, so 27.5 shows as
					// 28 and 26.5 as 26. This line is built only while the sight is not yet in the
					// weapon data.
					newValue=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)System.Math.Round(info.getWeaponInformation().getDamage()))+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+getNewDamage();
				}else{
					newValue=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue2=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Sight);
				
				// The first 3D slot is hidden, the second holds the damage comparison and the
				// third the price or purchased label.
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue,newValue3);
				
				// The damage bonus fills the first info slot and the RPM text the sixth; slots two
				// to five are hidden.
				format.setInfoTexts(newValue4,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue5);
				
				format.setName(newValue2);
				// Buy appears only when the sight is absent from the weapon data and not equipped.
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
			
			if (who.whoIAM () == DIALOG_TYPE.Confirmation) {
				// The purchase runs only for BUTTON_1 of a confirmation dialog.
				if (clicked == GameDialogButton.BUTTON_1) {
					StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
					
					UserProfile profile=UserProfilerLoader.instance.getUserProfile ();
					bool sucess=StoreBuySystem.getInstance ().addUpgradeWeapon (info.getNameWeapon (), WEAPON_UPGRADES.Mira, profile);
					// The gold dialog is called on success and failure alike, with the sight's
					// price and the purchase result.
					showMoreGoldDialog (info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Mira), sucess);
					if (sucess) {
						
						// After a successful buy, the page is rebuilt before the controller's
						// weapon info is refreshed from StoreBuySystem.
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
			// All paths close the dialog and save through SGBD.
			who.close ();
			SGBD.saveData ();
		}
		/// <summary>
		/// Rebuilds from current data on each call; with no controller instance, the last built
		/// page is returned.
		/// </summary>
		public override StoreFormat.StoreFormatMenu getFormat(){
			if (UpgradeCategoryController.instance != null) {
				initialize ();
			}
			return format;
		}
		public override void leftButtonAction(){
			// Asks for confirmation only while the sight is not equipped.
			bool purchased=isEquipped ();
			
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
		/// True only if the sight is in the weapon data and at least one sight entry in the upgrade
		/// list is equipped.
		/// </summary>
		public override bool isEquipped(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			if (info.getData ().existsUpgrade (WEAPON_UPGRADES.Mira)) {
				System.Collections.Generic.List<WeaponUpgrade> upgrades=info.getData ().getUpgrades ();
				for (int i=0; i<upgrades.Count; i++) {
					if (upgrades[i].getUpgrade()==WEAPON_UPGRADES.Mira && upgrades[i].isEquipped()){
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the projected damage as text. An equipped sight is added to the clone() of the
		/// weapon data recovered by name, bonuses are summed over all listed upgrades, and the sum
		/// is added to UPGRADE_BONUS's base damage. With a base of 20 and summed efficiency of 2.5,
		/// Math.Round(22.5) gives 22.
		/// </summary>
		private string getNewDamage(){
			WeaponData data=WeaponData.RECOVERY_WEAPON_DATA (UpgradeCategoryController.instance.getWeaponInfo ().getNameWeapon ()).clone ();
			WeaponUpgrade u=new WeaponUpgrade (WEAPON_UPGRADES.Mira);
			u.setEquipped (true);
			data.addUpgrade (u);
			float efficiencyGun=0;
			int burstBullets=0,RPM=0;
			UPGRADE_BONUS.calculateBonusUpgrade (data.getNameWeapon (), data.getUpgrades (), ref efficiencyGun,ref burstBullets,ref RPM);
			return ((int)System.Math.Round(UPGRADE_BONUS.getDamageWeapon(data.getNameWeapon())+efficiencyGun)).ToString ();
		}
	}
}
