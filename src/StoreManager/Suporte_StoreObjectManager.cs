/*
 * Builds and runs the store page for the bipod upgrade of the weapon currently held by
 * UpgradeCategoryController. initialize assembles a fresh StoreFormatMenu from the weapon's
 * possible upgrades and data: price or purchased label, damage bonus, optional RPM bonus, and a
 * current-to-projected damage line from getNewDamage. The buy sequence is leftButtonAction, then a
 * confirmation dialog, then onClick. onClick calls StoreBuySystem, shows the gold dialog, and on
 * success rebuilds the page for StoreSystemController. Both the constructor and getFormat build
 * only when the controller instance is present.
 */
using UnityEngine;
using Fenvario;
using GALRORAProfile;
namespace StoreManager{
	public class Suporte_StoreObjectManager : StoreObjectManager {
		public Suporte_StoreObjectManager(){
			if (UpgradeCategoryController.instance != null){
				initialize ();
			}
		}
		public override void initialize(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES wanted=WEAPON_UPGRADES.Suporte;
			// Nothing is rebuilt when the weapon info is null or the bipod is not a possible
			// upgrade; format stays as before.
			if (info != null && info.getPossibleUpgrade().isPossible(wanted)) {
				format = new StoreFormat.StoreFormatMenu();
				bool purchased=isEquipped();
				
				format.setEnabledPurchasedTag(purchased);
				
				
				string newValue3;
				if (!info.getData().existsUpgrade(wanted)){
					
					// "N" gives group separators and two decimals, so 2000 becomes "2,000.00"
					// under an en-US culture. A bought bipod shows the translated Purchased term
					// instead.
					newValue3=info.getPossibleUpgrade().getPrice(wanted).ToString("N");
				}else{
					newValue3=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				float efficiency=0;
				int bulletsPerBurst=0;
				int RPM=0;
				// The by-reference outputs describe the bipod's own bonus from the
				// possible-upgrade table.
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(wanted,ref efficiency,ref bulletsPerBurst,ref RPM);
				
				string newValue4=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency+".";
				string newValue5;
				
				// The RPM text depends on the RPM bonus itself. With RPM at 0, the sixth info slot
				// gets the hidden marker.
				if (RPM>0){
					newValue5=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+RPM+".";
				}else{
					newValue5=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue;
				
				if (!info.getData().existsUpgrade(wanted)) {
					// The current damage passes through Math.Round, which sends halves to the even
					// integer: 33.5 becomes 34 and 32.5 becomes 32. The projected figure follows
					// "To".
					newValue=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)System.Math.Round(info.getWeaponInformation().getDamage()))+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+getNewDamage();
				}else{
					newValue=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue2=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bipod);
				
				// Slot order for the 3D texts: hidden, damage comparison, then price or purchased
				// label.
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue,newValue3);
				
				// Only the first info slot (damage bonus) and the sixth (RPM) are filled; the
				// middle four are hidden.
				format.setInfoTexts(newValue4,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue5);
				
				format.setName(newValue2);
				// The left button is Buy only while the bipod is missing from the weapon data and
				// not equipped; otherwise it is None.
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
				// The purchase is attempted only for BUTTON_1 of the confirmation dialog.
				if (clicked == GameDialogButton.BUTTON_1) {
					StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
					
					UserProfile profile=UserProfilerLoader.instance.getUserProfile ();
					bool sucess=StoreBuySystem.getInstance ().addUpgradeWeapon (info.getNameWeapon (), WEAPON_UPGRADES.Suporte, profile);
					// Shown regardless of the outcome; it gets the bipod price and whether
					// addUpgradeWeapon succeeded.
					showMoreGoldDialog (info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Suporte), sucess);
					if (sucess) {
						
						// On success, the rebuilt page goes to StoreSystemController, and only
						// then does the controller receive the weapon info from StoreBuySystem.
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
			// On every path the dialog is closed and SGBD saves.
			who.close ();
			SGBD.saveData ();
		}
		/// <summary>
		/// Rebuilds on each request. Without a controller instance, the last built format is handed
		/// back.
		/// </summary>
		public override StoreFormat.StoreFormatMenu getFormat(){
			if (UpgradeCategoryController.instance != null) {
				initialize ();
			}
			return format;
		}
		public override void leftButtonAction(){
			// The confirmation dialog is shown only while the bipod is not equipped.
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
		/// Returns true only when the bipod is in the weapon data and one of its entries in the
		/// upgrade list is marked equipped.
		/// </summary>
		public override bool isEquipped(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			if (info.getData ().existsUpgrade (WEAPON_UPGRADES.Suporte)) {
				System.Collections.Generic.List<WeaponUpgrade> upgrades=info.getData ().getUpgrades ();
				for (int i=0; i<upgrades.Count; i++) {
					if (upgrades[i].getUpgrade()==WEAPON_UPGRADES.Suporte && upgrades[i].isEquipped()){
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Projects the weapon's damage with a bipod fitted. An equipped bipod is added to the
		/// clone() of the recovered weapon data, and bonuses from every listed upgrade are summed
		/// and added to the base damage. For example, base 25 plus 3.5 gives Math.Round(28.5) = 28,
		/// returned as "28".
		/// </summary>
		private string getNewDamage(){
			WeaponData data=WeaponData.RECOVERY_WEAPON_DATA (UpgradeCategoryController.instance.getWeaponInfo ().getNameWeapon ()).clone ();
			WeaponUpgrade u=new WeaponUpgrade (WEAPON_UPGRADES.Suporte);
			u.setEquipped (true);
			data.addUpgrade (u);
			float efficiencyGun=0;
			int burstBullets=0,RPM=0;
			UPGRADE_BONUS.calculateBonusUpgrade (data.getNameWeapon (), data.getUpgrades (), ref efficiencyGun,ref burstBullets,ref RPM);
			return ((int)System.Math.Round(UPGRADE_BONUS.getDamageWeapon(data.getNameWeapon())+efficiencyGun)).ToString ();
		}
	}
}
