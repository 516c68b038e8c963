/*
 * Store category that lists the upgrades for one weapon. setOwner records the category it was
 * opened from, keeps only the upgrades that weapon allows, lays them out and makes itself the
 * active category. returnToOwner hands control back to that category. Navigation slides objects
 * between the left, center and right positions, and the three store buttons are forwarded to the
 * selected object's manager.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpgradeCategoryController : StoreCategoryController {

    /// <summary>
    /// Set in Awake. The M4 manager reaches this controller through it when its Upgrades button is
    /// pressed.
    /// </summary>
    public static UpgradeCategoryController instance;
    /// <summary>
    /// Parallel to the inherited storeObjects: entry i names the upgrade shown by storeObjects[i].
    /// </summary>
    public WEAPON_UPGRADES[] typeStoreObject;

    private StoreCategoryController categoryOwner;
    private StoreWeaponInformation weaponInformation;
    private List<StoreObjectController> weaponUpgrades;

    void Awake()
    {
        instance = this;
        weaponUpgrades = new List<StoreObjectController>();
    }

    public void setOwner(StoreCategoryController ownerCategory, StoreWeaponInformation weaponInfo)
    {
        categoryOwner = ownerCategory;
        weaponInformation = weaponInfo;

        // Filtering must come before initialize, which lays out only the kept upgrades and expects
        // at least one.
        hideImpossiblesUpgrades();

        initialize();
        StoreSystemController.instance.setCategoryController(this, false);
    }

    public void returnToOwner()
    {
        categoryOwner.resetRotationObjects();
        StoreSystemController.instance.setCategoryController(categoryOwner, false);
    }

    public override void nextObject()
    {
        // Moves only when an object lies to the right of the selection. The old selection slides
        // left and the next object takes the center.
        if (howRight() > 0)
        {
            weaponUpgrades[selectedIndex].moveTo(leftPos.position, velocity);
            weaponUpgrades[selectedIndex].deselect();
            selectedIndex += 1;
            weaponUpgrades[selectedIndex].moveTo(centerPos.position, velocity);
            weaponUpgrades[selectedIndex].select();
        }
    }

    public override void previousObject()
    { 
        if (howLeft() > 0)
        {
            weaponUpgrades[selectedIndex].moveTo(rightPos.position, velocity);
            weaponUpgrades[selectedIndex].deselect();
            selectedIndex -= 1;
            weaponUpgrades[selectedIndex].moveTo(centerPos.position, velocity);
            weaponUpgrades[selectedIndex].select();
        }
    }

    public override void leftButtonAction()
    {
        weaponUpgrades[selectedIndex].getManager().leftButtonAction();
    }
    public override void centerButtonAction()
    {
        weaponUpgrades[selectedIndex].getManager().centerButtonAction();
    }
    public override void rightButtonAction()
    {
        weaponUpgrades[selectedIndex].getManager().rightButtonAction();
    }

    public override void setEnable(bool enable)
    {
        foreach(StoreObjectController obj in weaponUpgrades)
        {
            obj.setEnable(enable);
        }
    }

    public override void initialize()
    {
        selectedIndex = 0;
        weaponUpgrades[selectedIndex].moveTo(centerPos.position);
        weaponUpgrades[selectedIndex].select();
        for (int i = 1; i < weaponUpgrades.Count; i++)//skip first
        {
            weaponUpgrades[i].moveTo(rightPos.position);
            weaponUpgrades[i].deselect();
        }
    }

    public override int howRight()
    {
        // Number of objects after the selection; for example, 4 kept upgrades with index 1
        // selected gives 2.
        return (weaponUpgrades.Count - 1) - selectedIndex;
    }
    public override int howLeft()
    {
        return base.howLeft();
    }

    public override StoreObjectManager getActualManager()
    {
        return weaponUpgrades[selectedIndex].getManager();
    }

    public override StoreObjectManager getActualManagerWithoutRules()
    {
        return getActualManager();
    }


    public StoreWeaponInformation getWeaponInfo()
    {
        return weaponInformation;
    }

    public void setWeaponInfo(StoreWeaponInformation info)
    {
        weaponInformation = info;
    }

    private void hideImpossiblesUpgrades()
    {
        // Rebuilt from scratch on each setOwner, so upgrades kept for the previous weapon are
        // discarded.
        weaponUpgrades.Clear();
        for(int i = 0; i < typeStoreObject.Length;i++)
        {
            if (weaponInformation.getPossibleUpgrade().isPossible(typeStoreObject[i]))
                weaponUpgrades.Add(storeObjects[i]);
        }
    }
}
