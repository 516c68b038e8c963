/*
 * Drives the store scene through StoreScene helpers to check weapon upgrades and consumables.
 * Weapon tests give a weapon, build the scene and press the center button to open the upgrade
 * carousel. They then move with next and previous, buy with the left button plus the confirmation
 * dialog, and read gold and owned upgrades back from the saved profile and weapon data. Consumable
 * tests open menu tab 1, buy amounts through the amount dialog, and use or switch items with the
 * center button. They check counts, timers, and which timed items switch one another off.
 */
using System.Linq;
using Fenvario;
using GALRORAProfile;
using UnityEngine;
using Xunit;
using ObjectType = StoreObjectController.ObjectType;

public class StoreItemsTests : GameTest
{
    /// <summary>
    /// Loader sets the gold before the weapon is given, so the carousel built afterwards lists
    /// upgrades for a weapon the profile already owns; the center button opens that carousel.
    /// </summary>
    static StoreScene WithWeapon(WEAPON_NAMES name, WEAPON_TYPE type, ObjectType item, long gold)
    {
        StoreScene.Loader(gold);
        StoreBuySystem.getInstance().giveMeWeapon(name, type);
        StoreScene s = StoreScene.Build(gold, new[] { item }, new ObjectType[0]);
        s.system.centerButtonAction();                              // Upgrades
        return s;
    }

    static void Next(StoreScene s, int times)
    {
        for (int i = 0; i < times; i++) s.system.next();
    }

    static UserItem Item(ObjectType type)
    {
        // Reads the profile back from storage instead of the live one, so counts reflect what was
        // saved; returns null when no item of that type is stored.
        UserProfile saved = UserProfile.recoveryIndexedData();
        string key = ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(type);
        return saved.getItemsSearcher().ContainsKey(key) ? saved.getItemsSearcher()[key] : null;
    }

    [Fact]
    public void J17_UpgradesListedByWeaponBoughtInOrderWithDamagePreview()
    {
        StoreScene s = WithWeapon(WEAPON_NAMES.AK_47, WEAPON_TYPE.Primary, ObjectType.AK47, 20000);

        // Upgrade I..V, Foregrip and Mira: the rifle's allowed upgrades, nothing else.
        Assert.Same(s.upgrades, s.system.getCategoryController());
        // howRight counts the entries to the right of the current one: six after Upgrade I, the
        // first of seven.
        Assert.Equal(6, s.upgrades.howRight());
        Assert.Equal("Upgrade I", s.system.nameObject.text);
        // The preview shows the current damage and the damage after this tier, here 34 to 42.
        Assert.Equal("Damage 34 To 42", s.system.centerBottomObjectText.text);
        // The price is shown with thousands separators and two decimals.
        Assert.Equal("5,500.00", s.system.priceText.text);
        Assert.Same(s.buySprite, s.system.leftButton.image.sprite);
        Assert.Same(s.returnSprite, s.system.rightButton.image.sprite);

        s.system.leftButtonAction();
        // The purchase happens only when the confirmation dialog's first button is pressed; one
        // frame later the saved gold has dropped by 5,500.
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();
        Assert.Equal(20000 - 5500, UserProfile.recoveryIndexedData().gold);
        Assert.True(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.AK_47).existsUpgrade(WEAPON_UPGRADES.Upgrade_I));
        Assert.True(s.system.purchasedTag.enabled);
        Assert.False(s.system.leftButton.enabled);
        Assert.Equal("Purchased", s.system.priceText.text);
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.Confirmation));

        // Tier II opens once tier I is owned; its preview counts tier I.
        s.system.next();
        Assert.Equal("Upgrade II", s.system.nameObject.text);
        Assert.False(s.system.blockedTag.enabled);
        Assert.Same(s.buySprite, s.system.leftButton.image.sprite);
        Assert.Equal("Damage 42 To 54", s.system.centerBottomObjectText.text);

        // The sight, last in the carousel, is an accessory bought the same way.
        Next(s, 5);
        // From Upgrade II, five more steps reach the last of the seven entries, so nothing is left
        // to the right.
        Assert.Equal(0, s.upgrades.howRight());
        s.system.leftButtonAction();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();
        Assert.True(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.AK_47).existsUpgrade(WEAPON_UPGRADES.Mira));
        // The sight costs 6,500 on top of the 5,500 already spent.
        Assert.Equal(20000 - 5500 - 6500, UserProfile.recoveryIndexedData().gold);
        s.system.rightButtonAction();                               // Return
        // Return goes back to the first category's carousel.
        Assert.Same(s.categories[0], s.system.getCategoryController());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void UpgradeTierStaysBlockedUntilThePreviousIsOwned()
    {
        StoreScene s = WithWeapon(WEAPON_NAMES.AK_47, WEAPON_TYPE.Primary, ObjectType.AK47, 100000);
        Next(s, 2);
        Assert.Equal("Upgrade III", s.system.nameObject.text);
        Assert.True(s.system.blockedTag.enabled);
        Assert.Equal("Need Upgrade II", s.system.blockedTag.tagText.text);
        Assert.False(s.system.leftButton.enabled);
        Assert.False(s.system.priceText.enabled);
    }

    [Fact]
    public void BulletCapacityTwoStaysBlockedUntilBulletCapacityOne()
    {
        StoreScene s = WithWeapon(WEAPON_NAMES.MP5, WEAPON_TYPE.Primary, ObjectType.MP5, 100000);
        // The MP5 lists eleven upgrades, ten to the right of the first, so ten steps reach the
        // last, Bullet Capacity II.
        Assert.Equal(10, s.upgrades.howRight());
        Next(s, 10);
        Assert.Equal("Bullet Capacity II", s.system.nameObject.text);
        Assert.True(s.system.blockedTag.enabled);
        Assert.Equal("Need Bullet Capacity I", s.system.blockedTag.tagText.text);
        Assert.False(s.system.leftButton.enabled);

        s.system.previous();                                        // Bullet Capacity I
        s.system.leftButtonAction();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();
        s.system.next();
        Assert.False(s.system.blockedTag.enabled);
        Assert.Same(s.buySprite, s.system.leftButton.image.sprite);
    }

    [Fact]
    public void UpgradeCarouselListsOnlyTheWeaponsAllowedUpgrades()
    {
        StoreScene s = WithWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, ObjectType.Beretta, 1000);
        // The Beretta has a single allowed upgrade, so nothing lies to the right and the next
        // button is disabled.
        Assert.Equal(0, s.upgrades.howRight());
        Assert.Same(s.upgrades.storeObjects[6].getManager(), s.Manager);   // Lanterna only
        Assert.False(s.system.nextButton.enabled);
    }

    [Fact]
    public void AddUpgradeRefusesImpossibleOwnedOrUnaffordableUpgrades()
    {
        StoreScene s = WithWeapon(WEAPON_NAMES.AK_47, WEAPON_TYPE.Primary, ObjectType.AK47, 5000);
        StoreBuySystem buy = StoreBuySystem.getInstance();
        UserProfile p = StoreScene.Profile;

        // A refused upgrade, whether it is not allowed for the weapon or cannot be afforded,
        // returns false and spends nothing.
        Assert.False(buy.addUpgradeWeapon(WEAPON_NAMES.AK_47, WEAPON_UPGRADES.Silenciador, p));
        Assert.False(buy.addUpgradeWeapon(WEAPON_NAMES.AK_47, WEAPON_UPGRADES.Upgrade_I, p));   // 5500 > 5000
        Assert.Equal(5000, p.gold);
        p.gold = 6000;
        Assert.True(buy.addUpgradeWeapon(WEAPON_NAMES.AK_47, WEAPON_UPGRADES.Upgrade_I, p));
        // Buying a tier that is already owned is refused, and 6,000 - 5,500 leaves 500.
        Assert.False(buy.addUpgradeWeapon(WEAPON_NAMES.AK_47, WEAPON_UPGRADES.Upgrade_I, p));
        Assert.Equal(500, p.gold);
    }

    [Fact]
    public void J18_ConsumablesBoughtInAmountsUsedAndTimedItemsSwitched()
    {
        StoreScene s = StoreScene.Build(10000, new[] { ObjectType.Beretta },
            new[] { ObjectType.Remedio, ObjectType.Bolsa_Pequena, ObjectType.Bolsa_Grande });
        // Menu button 1 opens the consumables, whose center button is disabled while the item is
        // not owned.
        s.menu.hitMenuButton(1);
        Assert.Equal("Medicine", s.system.nameObject.text);
        Assert.False(s.system.centerButton.enabled);

        // Three medicines, then one used: life +15, two left.
        s.system.leftButtonAction();
        Engine.Frame();
        // The amount dialog opens a frame after the left button; three medicines at 350 each cost
        // 1,050.
        StoreScene.BuyAmount(3);
        Assert.Equal(10000 - 3 * 350, UserProfile.recoveryIndexedData().gold);
        Assert.Equal(3, Item(ObjectType.Remedio).count);
        Assert.Equal("3 x", s.system.topLeftText.text);
        Assert.Same(s.useSprite, s.system.centerButton.image.sprite);
        s.system.centerButtonAction();
        Assert.Equal(65, StoreScene.Profile.life);
        Assert.Equal(2, Item(ObjectType.Remedio).count);
        Assert.Equal("2 x", s.system.topLeftText.text);

        // Two small bags: 6 minutes; switched on.
        s.system.next();
        s.system.leftButtonAction();
        Engine.Frame();
        StoreScene.BuyAmount(2);
        // The timer reads minutes and seconds; a timed item offers activate in place of use.
        Assert.Equal("06:00", s.system.topLeftText.text);
        Assert.Same(s.activateSprite, s.system.centerButton.image.sprite);
        s.system.centerButtonAction();
        Assert.True(Item(ObjectType.Bolsa_Pequena).enabled);
        Assert.True(s.system.activatedTag.enabled);
        Assert.Same(s.deactivateSprite, s.system.centerButton.image.sprite);

        // A large bag switched on turns the small one off; switched off again, both are off.
        s.system.next();
        s.system.leftButtonAction();
        Engine.Frame();
        StoreScene.BuyAmount(1);
        s.system.centerButtonAction();
        Assert.True(Item(ObjectType.Bolsa_Grande).enabled);
        // Activating the large bag switches the small one off, so at most one bag is on.
        Assert.False(Item(ObjectType.Bolsa_Pequena).enabled);
        s.system.centerButtonAction();
        Assert.False(Item(ObjectType.Bolsa_Grande).enabled);
        Assert.False(s.system.activatedTag.enabled);
        // Total spent: 3 x 350 + 2 x 900 + 3,000 for the large bag.
        Assert.Equal(10000 - 3 * 350 - 2 * 900 - 3000, UserProfile.recoveryIndexedData().gold);
        Assert.Empty(Engine.Exceptions);
    }

    static StoreScene WithTimedItems(params ObjectType[] owned)
    {
        StoreScene.Loader(0);
        foreach (ObjectType t in owned)
        {
            // Gives each listed timed item one unit and switches it on before the scene is built,
            // so the scene shows them as owned.
            StoreBuySystem.getInstance().giveMeDurationItem(t, StoreScene.Profile, 1);
            StoreBuySystem.getInstance().activateDurationItem(t, StoreScene.Profile);
        }
        StoreScene s = StoreScene.Build(0, new[] { ObjectType.Beretta }, owned);
        s.menu.hitMenuButton(1);
        return s;
    }

    [Fact]
    public void AVestTurnsOffTheOtherVestAndTheVaccine()
    {
        StoreScene s = WithTimedItems(ObjectType.Colete_Simples, ObjectType.Colete_Robusto, ObjectType.Vacina_Zumbi);
        // Colete_Simples is switched off first so that the center button switches it back on,
        // which must switch off the other vest and the vaccine.
        StoreBuySystem.getInstance().deactivateDurationItem(ObjectType.Colete_Simples, StoreScene.Profile);
        StoreScene.ManagerOf(s.categories[1], ObjectType.Colete_Simples).centerButtonAction();
        Assert.True(Item(ObjectType.Colete_Simples).enabled);
        Assert.False(Item(ObjectType.Colete_Robusto).enabled);
        Assert.False(Item(ObjectType.Vacina_Zumbi).enabled);
    }

    [Fact]
    public void TheVaccineTurnsOffBothVests()
    {
        StoreScene s = WithTimedItems(ObjectType.Colete_Simples, ObjectType.Colete_Robusto, ObjectType.Vacina_Zumbi);
        // The vaccine is switched off first so that switching it back on can be seen turning off
        // both vests.
        StoreBuySystem.getInstance().deactivateDurationItem(ObjectType.Vacina_Zumbi, StoreScene.Profile);
        StoreScene.ManagerOf(s.categories[1], ObjectType.Vacina_Zumbi).centerButtonAction();
        Assert.True(Item(ObjectType.Vacina_Zumbi).enabled);
        Assert.False(Item(ObjectType.Colete_Simples).enabled);
        Assert.False(Item(ObjectType.Colete_Robusto).enabled);
    }

    [Fact]
    public void TheCoinMachineSwitchesOffAloneAndShowsItsTime()
    {
        StoreScene s = WithTimedItems(ObjectType.Maquina_Moeda, ObjectType.Potencializador_Arma);
        s.Select(ObjectType.Maquina_Moeda);
        // One unit of the coin machine shows 05:00; switching it off leaves Potencializador_Arma
        // on.
        Assert.Equal("05:00", s.system.topLeftText.text);
        s.system.centerButtonAction();                              // on -> off
        Assert.False(Item(ObjectType.Maquina_Moeda).enabled);
        Assert.True(Item(ObjectType.Potencializador_Arma).enabled);
    }

    [Fact]
    public void AnAmountTooDearForTheGoldOpensMoreGold()
    {
        StoreScene s = StoreScene.Build(100, new[] { ObjectType.Beretta }, new[] { ObjectType.Kit_Socorros });
        s.menu.hitMenuButton(1);
        s.system.leftButtonAction();
        Engine.Frame();
        StoreScene.BuyAmount(2);                                    // bounded to 0 by the gold
        Assert.Null(Item(ObjectType.Kit_Socorros));
        Assert.Equal(100, StoreScene.Profile.gold);
        // With no affordable amount nothing is bought, and the More_Gold dialog's button switches
        // the menu to index 2.
        StoreScene.Dialog(DIALOG_TYPE.More_Gold).onClickButton1();
        Assert.Equal(2, s.menu.selectIndex);
    }

    [Fact]
    public void UsingAMedicineAtFullLifeKeepsIt()
    {
        StoreScene.Loader(0);
        StoreBuySystem.getInstance().giveMeUniqueUseItem(ObjectType.Desfibrilador, StoreScene.Profile, 1);
        StoreScene s = StoreScene.Build(0, new[] { ObjectType.Beretta }, new[] { ObjectType.Desfibrilador });
        // Life is set to the maximum before use, so the defibrillator is kept: its count stays 1
        // and life is unchanged.
        StoreScene.Profile.life = SceneController.maxLife;
        s.menu.hitMenuButton(1);
        s.system.centerButtonAction();
        Assert.Equal(1, StoreScene.Profile.getItemsSearcher()[ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(ObjectType.Desfibrilador)].count);
        Assert.Equal(SceneController.maxLife, StoreScene.Profile.life);
    }
}
