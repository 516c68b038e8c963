/*
 * Builds and runs the store page for the foregrip upgrade of the weapon that
 * UpgradeCategoryController currently holds. initialize turns that weapon's data into a new
 * StoreFormatMenu, setting the price or purchased label, a current-to-new damage line, bonus
 * texts, the purchased tag and the buttons. The Buy path goes from leftButtonAction to a
 * confirmation dialog, whose answer arrives in onClick. onClick attempts the purchase, shows the
 * gold dialog and, on success, rebuilds the page and hands it to StoreSystemController. Only the
 * constructor and getFormat check that the controller instance exists; the other methods use it
 * directly.
 */
using UnityEngine;
using Fenvario;
using GALRORAProfile;
namespace StoreManager{
	public class Foregrip_StoreObjectManager : StoreObjectManager {
		public Foregrip_StoreObjectManager(){
			if (UpgradeCategoryController.instance != null){
				initialize ();
			}
		}
		public override void initialize(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES wanted=WEAPON_UPGRADES.Foregrip;
			// When the weapon info is null or this weapon cannot take a foregrip, nothing is
			// rebuilt and format keeps whatever it held before.
			if (info != null && info.getPossibleUpgrade().isPossible(wanted)) {
				format = new StoreFormat.StoreFormatMenu();
				bool purchased=isEquipped();
				
				format.setEnabledPurchasedTag(purchased);
				
				
				string newValue3;
				if (!info.getData().existsUpgrade(wanted)){
					
					// The "N" numeric format adds group separators and two decimals, so a price of
					// 1500 shows as "1,500.00" under an en-US culture. Once the upgrade is in the
					// weapon data, this slot shows the translated Purchased term instead.
					newValue3=info.getPossibleUpgrade().getPrice(wanted).ToString("N");
				}else{
					newValue3=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				float efficiency=0;
				int bulletsPerBurst=0;
				int RPM=0;
				// The three values are filled by reference from the possible-upgrade entry for
				// this one upgrade; each starts at 0 in case the call leaves it unset.
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(wanted,ref efficiency,ref bulletsPerBurst,ref RPM);
				
				string newValue4=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency+".";
				string newValue5;
				
				// The RPM line depends on bulletsPerBurst, not on RPM. An entry with an RPM bonus
				// but zero burst bullets therefore shows no RPM text.
				if (bulletsPerBurst>0){
					newValue5=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+RPM+".";
				}else{
					newValue5=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue;
				
				if (!info.getData().existsUpgrade(wanted)) {
					// Math.Round rounds halves to the even neighbour, so a current damage of 41.5
					// shows as 42 and 40.5 shows as 40. The value after "To" comes from
					// getNewDamage.
					newValue=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)System.Math.Round(info.getWeaponInformation().getDamage()))+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+getNewDamage();
				}else{
					newValue=StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string newValue2=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Foregrip);
				
				// The 3D slots are, in order: hidden, the damage comparison, and the price or
				// purchased label.
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue,newValue3);
				
				// Of the six info slots, only the first (damage bonus) and the sixth (RPM line)
				// carry text; the rest get the hidden marker.
				format.setInfoTexts(newValue4,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,newValue5);
				
				format.setName(newValue2);
				// Buy is offered only while the upgrade is missing from the weapon data and is not
				// equipped. In every other case the left button type is None.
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
			
			// Only BUTTON_1 of the confirmation dialog attempts the purchase. Any other button
			// falls through to the close-and-save at the end.
			if (who.whoIAM () == DIALOG_TYPE.Confirmation) {
				if (clicked == GameDialogButton.BUTTON_1) {
					StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
					
					UserProfile profile=UserProfilerLoader.instance.getUserProfile ();
					bool sucess=StoreBuySystem.getInstance ().addUpgradeWeapon (info.getNameWeapon (), WEAPON_UPGRADES.Foregrip, profile);
					// Runs whether or not the purchase succeeded; it receives both the price and
					// the result.
					showMoreGoldDialog (info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Foregrip), sucess);
					if (sucess) {
						
						// On success the page is rebuilt and pushed to StoreSystemController
						// first. After that, the controller's weapon info is replaced with what
						// StoreBuySystem returns for this weapon name.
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
			// Every call ends here, closing the dialog and saving through SGBD, whatever the
			// dialog type or button.
			who.close ();
			SGBD.saveData ();
		}
		/// <summary>
		/// Rebuilds on each call so the page follows the latest weapon data. Without a controller
		/// instance, the last built format is returned as it is.
		/// </summary>
		public override StoreFormat.StoreFormatMenu getFormat(){
			if (UpgradeCategoryController.instance != null) {
				initialize ();
			}
			return format;
		}
		public override void leftButtonAction(){
			// The confirmation dialog opens only while no foregrip is equipped; otherwise the left
			// button does nothing.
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
		/// Returns true only when the weapon data lists the foregrip and at least one foregrip
		/// entry in the upgrade list is marked equipped. An owned but unequipped foregrip gives
		/// false.
		/// </summary>
		public override bool isEquipped(){
			StoreWeaponInformation info=UpgradeCategoryController.instance.getWeaponInfo ();
			if (info.getData ().existsUpgrade (WEAPON_UPGRADES.Foregrip)) {
				System.Collections.Generic.List<WeaponUpgrade> upgrades=info.getData ().getUpgrades ();
				for (int i=0; i<upgrades.Count; i++) {
					if (upgrades[i].getUpgrade()==WEAPON_UPGRADES.Foregrip && upgrades[i].isEquipped()){
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Works out the damage the weapon would have with a foregrip. It adds an equipped foregrip
		/// to the clone() of the weapon data recovered by name, sums the bonus over the whole
		/// upgrade list, and adds that to the base damage from UPGRADE_BONUS. For example, base 30
		/// plus a summed efficiency of 4.5 gives Math.Round(34.5) = 34, returned as "34".
		/// </summary>
		private string getNewDamage(){
			WeaponData data=WeaponData.RECOVERY_WEAPON_DATA (UpgradeCategoryController.instance.getWeaponInfo ().getNameWeapon ()).clone ();
			WeaponUpgrade u=new WeaponUpgrade (WEAPON_UPGRADES.Foregrip);
			u.setEquipped (true);
			data.addUpgrade (u);
			float efficiencyGun=0;
			int burstBullets=0,RPM=0;
			UPGRADE_BONUS.calculateBonusUpgrade (data.getNameWeapon (), data.getUpgrades (), ref efficiencyGun,ref burstBullets,ref RPM);
			return ((int)System.Math.Round(UPGRADE_BONUS.getDamageWeapon(data.getNameWeapon())+efficiencyGun)).ToString ();
		}
	}
}
