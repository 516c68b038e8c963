/*
 * Builds and runs the store page for the fifth tier upgrade of the weapon held by
 * UpgradeCategoryController. The tier is locked until Upgrade_IV is in the weapon data. While
 * locked, initialize sets the block tag and a "Need … IV" text, hides every 3D and info text, and
 * withholds the Buy button. Unlocked, the page shows the price or purchased label, the damage
 * bonus, an optional RPM line and a current-to-projected damage line from getNewDamage. The
 * purchase flow runs from leftButtonAction to a confirmation dialog and then to onClick. The
 * constructor and getFormat build only when the controller instance exists.
 */
using UnityEngine;
using Fenvario;
using GALRORAProfile;
namespace StoreManager{
	public class Upgrade_V_StoreObjectManager : StoreObjectManager {
		public Upgrade_V_StoreObjectManager(){
			if (UpgradeCategoryController.instance != null){
				initialize ();
			}
		}
		public override void initialize(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES wanted=WEAPON_UPGRADES.Upgrade_V;
			// With a null weapon info or an impossible upgrade, none of the block, text or button
			// state is rebuilt.
			if (info != null && info.getPossibleUpgrade().isPossible(wanted)) {
				format = new StoreFormat.StoreFormatMenu();
				bool isBlock=isBlocked(info);
				// The block text is built from the translated Need and Upgrade_Name terms plus the
				// literal " IV". It is set on every rebuild, but whether it shows depends on the
				// block tag set next.
				string blockText=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Need)+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Upgrade_Name)+" IV";
				
				format.setBlockText(blockText);
				format.setEnabledBlockTag(isBlock);
				
				bool purchased=isEquipped();
				
				format.setEnabledPurchasedTag(purchased);
				
				
				string newValue3;
				if (!info.getData().existsUpgrade(wanted)){
					
					// "N" formats 5000 as "5,000.00" under an en-US culture. After the purchase,
					// the translated Purchased term is shown instead.
					newValue3=info.getPossibleUpgrade().getPrice(wanted).ToString("N");
				}else{
					newValue3=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				float efficiency=0;
				int bulletsPerBurst=0;
				int RPM=0;
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(wanted,ref efficiency,ref bulletsPerBurst,ref RPM);
				
				string newValue4=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency+".";
				string newValue5;
				
				// As written, the RPM line is gated on bulletsPerBurst rather than RPM. A positive
				// RPM bonus with no burst bullets leaves the sixth info slot hidden.
				if (bulletsPerBurst>0){
					newValue5=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+RPM+".";
				}else{
					newValue5=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue;
				
				if (!info.getData().existsUpgrade(wanted)) {
					// Math.Round rounds halves to even, so 50.5 shows as 50 and 51.5 as 52. This
					// line is built even when the tier is blocked, but it is displayed only when
					// not blocked.
					newValue=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)System.Math.Round(info.getWeaponInformation().getDamage()))+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+getNewDamage();
				}else{
					newValue=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				string newValue2=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Upgrade_Name)+" V";
				// A blocked tier replaces every 3D and info slot with the hidden marker, so
				// neither price nor damage is shown.
				if (!isBlock){
					format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue,newValue3);
					
					format.setInfoTexts(newValue4,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue5);
				}else{
					format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
					
					format.setInfoTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
				}
				format.setName(newValue2);
				// Buy needs three things: the tier absent from the weapon data, Upgrade_IV already
				// owned, and the tier not equipped.
				if (!info.getData().existsUpgrade(wanted) && !isBlock && !purchased){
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
				// Only BUTTON_1 of the confirmation dialog starts a purchase.
				if (clicked == GameDialogButton.BUTTON_1) {
					StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
					
					UserProfile profile=UserProfilerLoader.instance.getUserProfile ();
					bool sucess=StoreBuySystem.getInstance ().addUpgradeWeapon (info.getNameWeapon (), WEAPON_UPGRADES.Upgrade_V, profile);
					// Runs for success and failure alike, with the tier price and the purchase
					// result.
					showMoreGoldDialog (info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Upgrade_V), sucess);
					if (sucess) {
						
						// A successful buy rebuilds the page, including the block state, and
						// publishes it before the controller's weapon info is refreshed.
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
			// Every path closes the dialog and saves through SGBD.
			who.close ();
			SGBD.saveData ();
		}
		/// <summary>
		/// Each call rebuilds from current data, so a newly bought Upgrade_IV unlocks the page.
		/// Without a controller instance, the old format is returned.
		/// </summary>
		public override StoreFormat.StoreFormatMenu getFormat(){
			if (UpgradeCategoryController.instance != null) {
				initialize ();
			}
			return format;
		}
		public override void leftButtonAction(){
			// This checks only whether the tier is equipped, not the block state.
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
		/// Returns true only when the tier is in the weapon data and an entry for it in the upgrade
		/// list is equipped.
		/// </summary>
		public override bool isEquipped(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			if (info.getData ().existsUpgrade (WEAPON_UPGRADES.Upgrade_V)) {
				System.Collections.Generic.List<WeaponUpgrade> upgrades=info.getData ().getUpgrades ();
				for (int i=0; i<upgrades.Count; i++) {
					if (upgrades[i].getUpgrade()==WEAPON_UPGRADES.Upgrade_V && upgrades[i].isEquipped()){
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Projects damage with this tier equipped. It is added to the clone() of the recovered
		/// weapon data, bonuses from every listed upgrade are summed, and the sum is added to the
		/// UPGRADE_BONUS base. For example, base 40 plus 6.5 gives Math.Round(46.5) = 46.
		/// </summary>
		private string getNewDamage(){
			WeaponData data=WeaponData.RECOVERY_WEAPON_DATA (UpgradeCategoryController.instance.getWeaponInfo ().getNameWeapon ()).clone ();
			WeaponUpgrade u=new WeaponUpgrade (WEAPON_UPGRADES.Upgrade_V);
			u.setEquipped (true);
			data.addUpgrade (u);
			float efficiencyGun=0;
			int burstBullets=0,RPM=0;
			UPGRADE_BONUS.calculateBonusUpgrade (data.getNameWeapon (), data.getUpgrades (), ref efficiencyGun,ref burstBullets,ref RPM);
			return ((int)System.Math.Round(UPGRADE_BONUS.getDamageWeapon(data.getNameWeapon())+efficiencyGun)).ToString ();
		}
		
		/// <summary>
		/// The tier is blocked exactly when Upgrade_IV is absent from the weapon data; whether
		/// Upgrade_IV is equipped does not matter.
		/// </summary>
		private bool isBlocked(StoreWeaponInformation info){
			if (!info.getData().existsUpgrade(WEAPON_UPGRADES.Upgrade_IV)) {
				return true;
			}
			return false;
		}
	}
}
