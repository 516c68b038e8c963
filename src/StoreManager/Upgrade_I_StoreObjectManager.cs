/*
 * Builds and drives the store entry for a weapon's first upgrade tier, which unlike the later
 * tiers has no prerequisite and so is never locked. It reads the selected weapon from
 * UpgradeCategoryController.instance and fills the inherited format menu with price, damage
 * change, descriptions and buttons. The constructor and getFormat rerun initialize so the menu
 * follows current ownership. A purchase passes from the left button through a confirmation dialog
 * to onClick, which calls StoreBuySystem and refreshes the menu and the controller's weapon info.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GALRORAProfile;
using Fenvario;

namespace StoreManager{
  using StoreFormatMenu = StoreFormat.StoreFormatMenu;

  public class Upgrade_I_StoreObjectManager : StoreObjectManager{
    /// <summary>
    /// The menu is built here only when the category controller exists; otherwise format is left
    /// unassigned by this constructor.
    /// </summary>
    public Upgrade_I_StoreObjectManager() : base(){
      if(UpgradeCategoryController.instance != null){
        this.initialize();
      }
    }

    public override void initialize(){
      StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
      WEAPON_UPGRADES upgrade = WEAPON_UPGRADES.Upgrade_I;
      // No selected weapon, or a weapon that cannot take this tier, means format is not rebuilt.
      if(info != null && info.getPossibleUpgrade().isPossible(upgrade)){
        format = new StoreFormatMenu();
        //Purchased
        bool equipped = this.isEquipped();
        format.setEnabledPurchasedTag(equipped);

        //price
        string text_price = null;
        // Unowned: price in "N" format, e.g. 800 as "800.00" in English; owned: the Purchased
        // term.
        if(!info.getData().existsUpgrade(upgrade)){
          text_price = info.getPossibleUpgrade().getPrice(upgrade).ToString("N");
        }else{
          text_price = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
        }
        //description
        float efficiency = 0;
        int keyBullets = 0; int totalBullets = 0;
        // efficiency and the bullet counts come back through ref for Upgrade_I.
        info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(upgrade,ref efficiency,ref keyBullets, ref totalBullets);
        string text_description = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency.ToString()+".";
        string text_other_description = null;
        // The RPM line appears only when totalBullets is above zero, e.g. 4 gives "<RPM term>:
        // +4.".
        if(totalBullets > 0){
          text_other_description = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+totalBullets.ToString()+".";
        }else{
          text_other_description = StoreFormatMenu.DEACTIVATE_TEXT;
        }

        //damage
        string text_damage = null;
        if(!info.getData().existsUpgrade(upgrade)){
          // Rounds current damage with banker's rounding, so 7.5 shows as 8 and 8.5 as 8, then
          // appends the predicted damage.
          text_damage = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)Math.Round(info.getWeaponInformation().getDamage())).ToString()+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+this.getNewDamage();
        }else{
          text_damage = StoreFormatMenu.DEACTIVATE_TEXT;
        }
        //title
        string text_title = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Upgrade_Name)+" I";

        //paint the buttons and descriptions
        format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,text_damage,text_price);
        // With no lock check, stats are always shown: info slot one carries the damage bonus, slot
        // six the RPM line, and 3D slots two and three the damage change and price.
        format.setInfoTexts(text_description,StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
            StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,text_other_description);
        format.setName(text_title);

        // Buy needs only that the tier is unowned and unequipped; the center button is always
        // empty and the right one always returns.
        if(!info.getData().existsUpgrade(upgrade) && !equipped){
          format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
        }else{
          format.setLeftButton(StoreFormatMenu.ButtonsType.None);
        }
        format.setCenterButton(StoreFormatMenu.ButtonsType.None);
        format.setRightButton(StoreFormatMenu.ButtonsType.Return);
      }
    }

    /// <summary>
    /// The confirmation's BUTTON_1 tries to add Upgrade_I for the loaded profile and reports price
    /// and result to showMoreGoldDialog. On success the menu is rebuilt, sent to
    /// StoreSystemController, and the controller's weapon info is replaced with StoreBuySystem's
    /// updated entry.
    /// </summary>
    public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
      if(who.whoIAM() == DIALOG_TYPE.Confirmation){
        if(clicked == GameDialogButton.BUTTON_1){
          //save
          StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
          UserProfile profile = UserProfilerLoader.instance.getUserProfile();
          bool added = StoreBuySystem.getInstance().addUpgradeWeapon(info.getNameWeapon(),WEAPON_UPGRADES.Upgrade_I,profile);
          this.showMoreGoldDialog(info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Upgrade_I),added);
          if(added){
            this.initialize();
            StoreSystemController.instance.setFormat(format);
            UpgradeCategoryController.instance.setWeaponInfo(StoreBuySystem.getInstance().getInfo(info.getNameWeapon()));
          }
        }
      }else if(who.whoIAM() == DIALOG_TYPE.More_Gold){

        // BUTTON_1 on the more-gold dialog goes to the gold purchase screen.
        if(clicked == GameDialogButton.BUTTON_1){
          this.goToBuyGold();
        }
        who.close();
      }
      // Any reply closes the dialog and triggers SGBD.saveData.
      who.close();
      SGBD.saveData();
    }

    /// <summary>
    /// Rebuilds first when the controller exists, else returns the previously built format.
    /// </summary>
    public override StoreFormatMenu getFormat(){
      if(UpgradeCategoryController.instance != null){
        this.initialize();
      }
      return format;
    }

    /// <summary>
    /// Opens the confirmation only while Upgrade_I is not equipped.
    /// </summary>
    public override void leftButtonAction(){
      bool equipped = this.isEquipped();
      if(!equipped){//buy
        this.showConfirmationDialog();
      }
    }

    public override void centerButtonAction(){
      //not possible
    }

    public override void rightButtonAction(){
      //return
      UpgradeCategoryController.instance.returnToOwner();
    }

    /// <summary>
    /// Appends an equipped Upgrade_I to the cloned weapon data, totals bonuses across every upgrade
    /// in that list and adds the damage bonus to base damage. For example, 25 plus 3.5 gives 28.5,
    /// shown as "28".
    /// </summary>
    private string getNewDamage(){
      WeaponData wdata = WeaponData.RECOVERY_WEAPON_DATA(UpgradeCategoryController.instance.getWeaponInfo().getNameWeapon()).clone();
      WeaponUpgrade wupgrade = new WeaponUpgrade(WEAPON_UPGRADES.Upgrade_I);
      wupgrade.setEquipped(true);
      wdata.addUpgrade(wupgrade);
      float damageBonus=0;int keyBulletsBonus=0;int totalBulletsBonus=0;
      UPGRADE_BONUS.calculateBonusUpgrade(wdata.getNameWeapon(),wdata.getUpgrades(), ref damageBonus, ref keyBulletsBonus, ref totalBulletsBonus);
      return ((int)Math.Round(UPGRADE_BONUS.getDamageWeapon(wdata.getNameWeapon())+damageBonus)).ToString();
    }

    /// <summary>
    /// True only for an equipped Upgrade_I entry, and the list is scanned only after existsUpgrade
    /// confirms one is present.
    /// </summary>
    public override bool isEquipped(){
      StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
      if(info.getData().existsUpgrade(WEAPON_UPGRADES.Upgrade_I)){
        List<WeaponUpgrade> upgrades = info.getData().getUpgrades();
        for(int i=0; i<upgrades.Count; i++){
          if(upgrades[i].getUpgrade() == WEAPON_UPGRADES.Upgrade_I){
            if(upgrades[i].isEquipped()){
              return true;
            }
          }
        }
      }
      return false;
    }
  }
}
