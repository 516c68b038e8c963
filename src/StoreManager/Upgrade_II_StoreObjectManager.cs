/*
 * Builds and drives the store entry for a weapon's second upgrade tier. It reads the selected
 * weapon from UpgradeCategoryController.instance and fills the inherited format menu with title,
 * price, damage change and button layout. The constructor and getFormat both call initialize, so
 * the menu is rebuilt from current weapon data when requested. The left button opens a
 * confirmation dialog whose reply comes back through onClick, where StoreBuySystem performs the
 * purchase and the menu and controller weapon info are refreshed. The tier is locked until the
 * weapon owns Upgrade_I.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GALRORAProfile;
using Fenvario;

namespace StoreManager{
  using StoreFormatMenu = StoreFormat.StoreFormatMenu;

  public class Upgrade_II_StoreObjectManager : StoreObjectManager{
    /// <summary>
    /// Builds the menu immediately only if the category controller exists; otherwise this
    /// constructor leaves format untouched.
    /// </summary>
    public Upgrade_II_StoreObjectManager() : base(){
      if(UpgradeCategoryController.instance != null){
        this.initialize();
      }
    }

    public override void initialize(){
      StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
      WEAPON_UPGRADES upgrade = WEAPON_UPGRADES.Upgrade_II;
      // Without a selected weapon, or when this tier is not possible for it, the method returns
      // without touching format.
      if(info != null && info.getPossibleUpgrade().isPossible(upgrade)){
        format = new StoreFormatMenu();
        //blocked
        bool blocked = this.isBlocked(info);
        //blocked text
        string text_blocked = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Need)+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Upgrade_Name)+" I";
        // The "need Upgrade I" text is always stored; the block tag flag that follows controls its
        // visibility.
        format.setBlockText(text_blocked);
        format.setEnabledBlockTag(blocked);

        //Purchased
        bool equipped = this.isEquipped();
        format.setEnabledPurchasedTag(equipped);

        //price
        string text_price = null;
        // Unowned tiers show the price with "N" formatting, which adds thousands separators and
        // two decimals by culture, e.g. 2500 as "2,500.00" in English; owned tiers show the
        // Purchased term.
        if(!info.getData().existsUpgrade(upgrade)){
          text_price = info.getPossibleUpgrade().getPrice(upgrade).ToString("N");
        }else{
          text_price = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
        }
        //description
        float efficiency = 0;
        int keyBullets = 0; int totalBullets = 0;
        // The possible-upgrade data fills efficiency and the two bullet counts through ref for
        // this tier.
        info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(upgrade,ref efficiency,ref keyBullets, ref totalBullets);
        string text_description = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency.ToString()+".";
        string text_other_description = null;
        // The RPM line appears only for a positive bullet count, e.g. totalBullets 5 gives "<RPM
        // term>: +5.".
        if(totalBullets > 0){
          text_other_description = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.RPM)+": +"+totalBullets.ToString()+".";
        }else{
          text_other_description = StoreFormatMenu.DEACTIVATE_TEXT;
        }

        //damage
        string text_damage = null;
        if(!info.getData().existsUpgrade(upgrade)){
          // Current damage is rounded with banker's rounding before display, so 20.5 shows as 20;
          // getNewDamage supplies the figure after the upgrade.
          text_damage = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)Math.Round(info.getWeaponInformation().getDamage())).ToString()+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+this.getNewDamage();
        }else{
          // An owned tier has no damage change to show, so the slot is deactivated.
          text_damage = StoreFormatMenu.DEACTIVATE_TEXT;
        }
        //title
        string text_title = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Upgrade_Name)+" II";

        // While Upgrade_I is missing, every 3D and info text is deactivated and only the title and
        // block tag carry meaning.
        if(!blocked){
          //paint the buttons and descriptions
          format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,text_damage,text_price);
          // The damage bonus sits in info slot one and the RPM line in slot six; 3D slot two holds
          // the damage change and slot three the price.
          format.setInfoTexts(text_description,StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
              StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,text_other_description);
        }else{
          format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);
          format.setInfoTexts(StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
              StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);
        }
        format.setName(text_title);

        // Buy is offered only for an unowned, unlocked, unequipped tier; the center button is
        // always empty and the right one always returns.
        if(!info.getData().existsUpgrade(upgrade) && !blocked && !equipped){
          format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
        }else{
          format.setLeftButton(StoreFormatMenu.ButtonsType.None);
        }
        format.setCenterButton(StoreFormatMenu.ButtonsType.None);
        format.setRightButton(StoreFormatMenu.ButtonsType.Return);
      }
    }

    /// <summary>
    /// The confirmation's BUTTON_1 tries to buy Upgrade_II with the loaded profile and passes the
    /// price and result to showMoreGoldDialog. A successful purchase rebuilds the menu, sends it to
    /// StoreSystemController and stores the refreshed weapon info from StoreBuySystem in the
    /// controller.
    /// </summary>
    public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
      if(who.whoIAM() == DIALOG_TYPE.Confirmation){
        if(clicked == GameDialogButton.BUTTON_1){
          //save
          StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
          UserProfile profile = UserProfilerLoader.instance.getUserProfile();
          bool added = StoreBuySystem.getInstance().addUpgradeWeapon(info.getNameWeapon(),WEAPON_UPGRADES.Upgrade_II,profile);
          this.showMoreGoldDialog(info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Upgrade_II),added);
          if(added){
            this.initialize();
            StoreSystemController.instance.setFormat(format);
            UpgradeCategoryController.instance.setWeaponInfo(StoreBuySystem.getInstance().getInfo(info.getNameWeapon()));
          }
        }
      }else if(who.whoIAM() == DIALOG_TYPE.More_Gold){

        // On the more-gold dialog, BUTTON_1 leads to the gold purchase screen.
        if(clicked == GameDialogButton.BUTTON_1){
          this.goToBuyGold();
        }
        who.close();
      }
      // The dialog is closed and data saved for every dialog type and button, including a declined
      // confirmation.
      who.close();
      SGBD.saveData();
    }

    /// <summary>
    /// Calls initialize first so the returned menu reflects current ownership; with no controller
    /// the last built format comes back.
    /// </summary>
    public override StoreFormatMenu getFormat(){
      if(UpgradeCategoryController.instance != null){
        this.initialize();
      }
      return format;
    }

    /// <summary>
    /// The confirmation opens only while the tier is not equipped.
    /// </summary>
    public override void leftButtonAction(){
      bool equipped = this.isEquipped();
      if(!equipped ){//buy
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
    /// Scans the upgrade list only after existsUpgrade confirms Upgrade_II is present, returning
    /// true at the first Upgrade_II entry that is equipped, and false otherwise.
    /// </summary>
    public override bool isEquipped(){
      StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
      if(info.getData().existsUpgrade(WEAPON_UPGRADES.Upgrade_II)){
        List<WeaponUpgrade> upgrades = info.getData().getUpgrades();
        for(int i=0; i<upgrades.Count; i++){
          if(upgrades[i].getUpgrade() == WEAPON_UPGRADES.Upgrade_II){
            if(upgrades[i].isEquipped()){
              return true;
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Computes the post-purchase damage on the cloned weapon data: an equipped Upgrade_II is
    /// appended, calculateBonusUpgrade totals the bonuses across the whole list, and the damage
    /// bonus is added to the weapon's base damage. For example, base 30 and bonus 4.5 give 34.5,
    /// which rounds to "34".
    /// </summary>
    private string getNewDamage(){
      WeaponData wdata = WeaponData.RECOVERY_WEAPON_DATA(UpgradeCategoryController.instance.getWeaponInfo().getNameWeapon()).clone();
      WeaponUpgrade wupgrade = new WeaponUpgrade(WEAPON_UPGRADES.Upgrade_II);
      wupgrade.setEquipped(true);
      wdata.addUpgrade(wupgrade);
      float damageBonus=0;int keyBulletsBonus=0;int totalBulletsBonus=0;
      UPGRADE_BONUS.calculateBonusUpgrade(wdata.getNameWeapon(),wdata.getUpgrades(), ref damageBonus, ref keyBulletsBonus, ref totalBulletsBonus);
      return ((int)Math.Round(UPGRADE_BONUS.getDamageWeapon(wdata.getNameWeapon())+damageBonus)).ToString();
    }

    /// <summary>
    /// Locked whenever the weapon's data lacks Upgrade_I, regardless of whether it is equipped.
    /// </summary>
    private bool isBlocked(StoreWeaponInformation info){
      if(!info.getData().existsUpgrade(WEAPON_UPGRADES.Upgrade_I)){
        return true;
      }
      return false;
    }

  }
}
