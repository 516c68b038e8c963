/*
 * Builds a store scene in memory and drives it through tests that browse, buy, equip, run the
 * guide and leave the store. StoreScene creates every object under one inactive root, adds the
 * controllers and fills their fields, and only then activates the root, so the components wake
 * with their references already set. Each test first saves what the profile should hold, through
 * OwnBerettaAndKnife or Loader, then calls Build, acts through controller methods, key presses or
 * the dialog found by Dialog, and asserts on gold, saved weapon data, panel texts and the active
 * scene. Some tests skip the scene and call StoreBuySystem directly against the profile that
 * Loader makes. The state they share lives in the loader singleton, the StoreBuySystem instance,
 * the SGBD metadata and StoreMenuController's static return settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvario;
using GALRORAProfile;
using StoreFormat;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ObjectType = StoreObjectController.ObjectType;

// The store scene as its file would hold it: the menu bar (weapons, items, premium), one carousel
// per menu, the shared item panel, the premium controller, the upgrade carousel, and the objects
// the earlier scenes leave (profile loader, settings). Built inactive, fields set, then woken.
public class StoreScene
{
    /// <summary>
    /// The twelve upgrades in carousel order. typeStoreObject and storeObjects are both made from
    /// this array, so index i of one matches index i of the other.
    /// </summary>
    public static readonly WEAPON_UPGRADES[] UpgradeOrder = {
        WEAPON_UPGRADES.Upgrade_I, WEAPON_UPGRADES.Upgrade_II, WEAPON_UPGRADES.Upgrade_III, WEAPON_UPGRADES.Upgrade_IV,
        WEAPON_UPGRADES.Upgrade_V, WEAPON_UPGRADES.Foregrip, WEAPON_UPGRADES.Lanterna, WEAPON_UPGRADES.Mira,
        WEAPON_UPGRADES.Suporte, WEAPON_UPGRADES.Silenciador, WEAPON_UPGRADES.Bullets_I, WEAPON_UPGRADES.Bullets_II };

    /// <summary>
    /// Handles to the wired controllers, so tests reach them without searching the hierarchy.
    /// </summary>
    public StoreMenuController menu;
    public StoreSystemController system;
    public PremiumBillingController premium;
    public UpgradeCategoryController upgrades;
    /// <summary>
    /// Index 0 is weapons, 1 is items and 2 is premium, matching the menu bar's button index and
    /// selectIndex.
    /// </summary>
    public StoreSubMenuObject[] subMenus = new StoreSubMenuObject[3];
    /// <summary>
    /// Holds only each sub menu's first tab. The other tabs are reached through
    /// subMenus[m].subMenuController.categoryController[t].
    /// </summary>
    public StoreCategoryController[] categories = new StoreCategoryController[3];
    public GameObject panelInfoPremium;
    /// <summary>
    /// These are the English sprites, the out value of Sprites. Assert.Same against them checks
    /// what the panel shows when English is in use.
    /// </summary>
    public Sprite buySprite, equipSprite, upgradesSprite, bulletsSprite, useSprite, activateSprite, deactivateSprite, returnSprite;

    /// <summary>
    /// The parent of everything Child creates. It stays inactive until Build activates it.
    /// </summary>
    readonly GameObject root;

    /// <summary>
    /// Goes through the loader singleton on every read, so Loader must have run first.
    /// </summary>
    public static UserProfile Profile => UserProfilerLoader.instance.getUserProfile();

    // weapons: menu 0's first tab; items: menu 1 (the medicine when none is given); menu 2
    // (premium) holds one gold pack in its first tab. A first visit (tutorial not done) runs the
    // store guide.
    public static StoreScene Build(long gold, ObjectType[] weapons, ObjectType[] items, bool startFrame = true, bool storeTutorialDone = true)
    {
        // The tests pass an empty array when items don't matter. Substituting the medicine keeps
        // the items tab from having an empty carousel.
        if (items.Length == 0) items = new[] { ObjectType.Remedio };
        // Left by the splash and the main menu.
        Loader(gold);
        // Set before the scene is built and woken, so the store sees the flag when it starts.
        // False is what makes the guide appear in the first-visit test.
        SGBD.getMetadata().setStoreTutorialDone(storeTutorialDone);
        StoreScene s = new StoreScene(weapons, items);
        // Activating the root wakes every component at once, after all their fields were assigned.
        s.root.SetActive(true);
        // Every test here keeps the default startFrame, so one Engine.Frame runs before the scene
        // is returned.
        if (startFrame) Engine.Frame();
        return s;
    }

    public static void Loader(long gold)
    {
        // Creates the loader only when none exists. J16 calls Loader and then Build, which calls
        // it again, so both reach the same profile and the second call only resets gold and life.
        if (UserProfilerLoader.instance == null)
            new GameObject("profile", typeof(UserProfilerLoader));
        Profile.gold = gold;
        Profile.life = 50;
    }

    StoreScene(ObjectType[] weapons, ObjectType[] items)
    {
        root = new GameObject("StoreScene");
        // On an inactive object, the components AddComponent adds don't wake yet. This lets the
        // constructor set their fields before any of their code runs.
        root.SetActive(false);
        Child("settings").AddComponent<SettingsController>();
        GameObject sound = Child("goldSound");
        sound.AddComponent<AudioSource>().playOnAwake = false;
        sound.AddComponent<GoldSoundFX>();
        SceneLoadFunctions loads = Child("sceneLoad").AddComponent<SceneLoadFunctions>();
        loads.title = TRANSLATABLE_TERMS.Yes;
        loads.background = Child("music").AddComponent<AudioSource>().gameObject.AddComponent<FadeVolumeAudio>();

        // Premium services; the connection test goes to a closed local port, never out.
        GameObject services = Child("services");
        // services.AddComponent fits Func<Type, Component>, so all four services land on one
        // object. The InternetTestService also comes back through ie, because the panel needs it
        // below.
        premium = Services(services.AddComponent, "http://127.0.0.1:9/", out InternetTestService ie);

        // The item panel.
        GameObject panel = Child("panel");
        TranslateStoreDinamicButtons tr = panel.AddComponent<TranslateStoreDinamicButtons>();
        // The order matches each array Sprites returns: English at 0, Portuguese at 1.
        // ButtonsShowTheSavedLanguagesSprites depends on this when it expects "buy-pt".
        tr.language = new[] { SystemLanguage.English, SystemLanguage.Portuguese };
        // Each call stores both language sprites in the translator and keeps the English one in
        // this class's field for assertions.
        tr.buySprite = Sprites("buy", out buySprite);
        tr.equipSprite = Sprites("equip", out equipSprite);
        tr.upgradesSprite = Sprites("upgrades", out upgradesSprite);
        tr.bulletsSprite = Sprites("bullets", out bulletsSprite);
        tr.useSprite = Sprites("use", out useSprite);
        tr.activateSprite = Sprites("activate", out activateSprite);
        tr.deactivateSprite = Sprites("deactivate", out deactivateSprite);
        tr.returnSprite = Sprites("return", out returnSprite);
        system = panel.AddComponent<StoreSystemController>();
        system.translateSprite = tr;
        system.ieService = ie;
        // Panel is static and only creates buttons, texts and the layout. The tags come after it
        // because Tag is an instance helper.
        Panel(system, panel);
        // Each tag is an Image with a Text child. The term decides what the tag's text will show.
        system.equippedTag = Tag(panel, "Equipped", TRANSLATABLE_TERMS.Equipped);
        system.blockedTag = Tag(panel, "Blocked", TRANSLATABLE_TERMS.Need);
        system.purchasedTag = Tag(panel, "Purchased", TRANSLATABLE_TERMS.Purchased);
        system.activatedTag = Tag(panel, "Activated", TRANSLATABLE_TERMS.Activated);

        // The upgrade carousel: one object per upgrade, in the order of typeStoreObject.
        GameObject up = Child("upgrades");
        upgrades = up.AddComponent<UpgradeCategoryController>();
        Carousel(upgrades, up);
        upgrades.typeStoreObject = UpgradeOrder;
        // The ObjectType names equal the upgrade names except for the bullets, where Bullets_I
        // becomes "Bullet_I" and Bullets_II becomes "Bullet_II". For example, Upgrade_III parses
        // as ObjectType.Upgrade_III. An upgrade with no matching ObjectType name makes Enum.Parse
        // throw ArgumentException, and Build fails.
        upgrades.storeObjects = UpgradeOrder.Select(u => Item(up, (ObjectType)Enum.Parse(typeof(ObjectType), u == WEAPON_UPGRADES.Bullets_I ? "Bullet_I" : u == WEAPON_UPGRADES.Bullets_II ? "Bullet_II" : u.ToString()))).ToArray();

        // Sub menus, one tab and carousel per category (weapons: the given ones, a secondary, a
        // white; premium: gold, kits, ads), then the menu bar (its Start reads the sub menus').
        ObjectType[][][] content = {
            new[] { weapons, new[] { ObjectType.Glock_G25 }, new[] { ObjectType.Taco_Golfe } },
            new[] { items },
            new[] { new[] { ObjectType.Gold_10000 }, new[] { ObjectType.Aprendizado_Kit }, new[] { ObjectType.Remove_ADS } } };
        // The menus have 3, 1 and 3 tabs. content[m][t] lists the items of tab t in menu m.
        for (int m = 0; m < 3; m++)
        {
            GameObject sm = Child("submenu" + m);
            subMenus[m] = sm.AddComponent<StoreSubMenuObject>();
            subMenus[m].getTexts = true;
            StoreSubMenuController smc = sm.AddComponent<StoreSubMenuController>();
            subMenus[m].subMenuController = smc;
            smc.hitColor = Color.red;
            // One Image per tab. Tab index t here matches index t in categoryController below.
            smc.buttonsImage = content[m].Select((_, t) => Child("tab" + t, sm).AddComponent<Image>()).ToArray();
            UIText(sm, "label");
            smc.categoryController = content[m].Select((tab, t) =>
            {
                // The name joins menu and tab, so menu 0 tab 2 gives "category02".
                GameObject cat = Child("category" + m + t, sm);
                StoreCategoryController c = cat.AddComponent<StoreCategoryController>();
                Carousel(c, cat);
                // Only the weapons tabs start on the equipped item. This is why the Beretta, index
                // 1, is centred right after Build.
                c.selectEquipped = m == 0;
                // Items keep the given order, and Select counts its steps by that order.
                c.storeObjects = tab.Select(o => Item(cat, o)).ToArray();
                return c;
            }).ToArray();
            categories[m] = smc.categoryController[0];
        }

        GameObject bar = Child("menuBar");
        menu = bar.AddComponent<StoreMenuController>();
        menu.hitColor = Color.green;
        // Three buttons, one per sub menu. The menu tints the chosen one with hitColor, green
        // here.
        menu.buttonsImage = Enumerable.Range(0, 3).Select(i => Child("button" + i, bar).AddComponent<Image>()).ToArray();
        menu.subMenus = subMenus;
        panelInfoPremium = Child("panelInfoPremium", bar);
        menu.panelInfoPremium = panelInfoPremium;
        // The guide prefab comes from Resources. Resources.Load returns null if there is no asset
        // at that path.
        menu.guideStore = Resources.Load<GameObject>("store/Guide_Store");
        Child("escape").AddComponent<EscapeManagerStoreMenu>();
    }

    /// <summary>
    /// With no parent given, the object goes under root.
    /// </summary>
    GameObject Child(string name, GameObject parent = null) => Under(parent ?? root, name);

    /// <summary>
    /// Static, so the static helpers Panel and UIButton can build under any parent without an
    /// instance.
    /// </summary>
    public static GameObject Under(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    // The premium services, each added by `add`, wired to each other; the connection test goes to url.
    public static PremiumBillingController Services(Func<Type, Component> add, string url, out InternetTestService ie)
    {
        // The test service gets its URL before the others reference it. The casts throw
        // InvalidCastException if add returns another component type.
        ie = (InternetTestService)add(typeof(InternetTestService));
        ie.urlTest = url;
        InAppBillingService iab = (InAppBillingService)add(typeof(InAppBillingService));
        InAppBillingSynchronismService sinc = (InAppBillingSynchronismService)add(typeof(InAppBillingSynchronismService));
        // The synchronism service needs the billing service. The controller then gets all three.
        sinc.iabService = iab;
        PremiumBillingController premium = (PremiumBillingController)add(typeof(PremiumBillingController));
        premium.serviceIe = ie;
        premium.inAppService = iab;
        premium.sincService = sinc;
        return premium;
    }

    // The item panel's buttons, texts and info layout under `panel`.
    public static void Panel(StoreSystemController system, GameObject panel)
    {
        system.leftButton = UIButton(panel, "Left");
        system.centerButton = UIButton(panel, "Center");
        system.rightButton = UIButton(panel, "Right");
        system.nextButton = UIButton(panel, "Next");
        system.previousButton = UIButton(panel, "Previous");
        system.topLeftText = UIText(panel, "TopLeft");
        system.centerBottomObjectText = UIText(panel, "CenterBottom");
        system.nameObject = UIText(panel, "Name");
        system.priceText = UIText(panel, "Price");
        LayoutInfoText layout = Under(panel, "layout").AddComponent<LayoutInfoText>();
        system.layoutTexts = layout;
        // Each info text is assigned both to the system and to a slot of the layout, so the layout
        // arranges the same Text objects the panel writes to.
        layout.leftTop = system.info1 = UIText(panel, "Info1");
        layout.leftBottom = system.info2 = UIText(panel, "Info2");
        layout.centerTop = system.info3 = UIText(panel, "Info3");
        layout.centerBottom = system.info4 = UIText(panel, "Info4");
        layout.rightTop = system.info5 = UIText(panel, "Info5");
        layout.rightBottom = system.info6 = UIText(panel, "Info6");
    }

    static Sprite[] Sprites(string name, out Sprite english)
    {
        // Two 1x1 sprites with no image data. Only their identity and their "-en" or "-pt" name
        // matter to the tests.
        english = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        english.name = name + "-en";
        Sprite pt = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        pt.name = name + "-pt";
        return new[] { english, pt };
    }

    static Button UIButton(GameObject parent, string name)
    {
        GameObject go = Under(parent, name);
        // The Image comes before the Button. The tests read the shown sprite through button.image.
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    static Text UIText(GameObject parent, string name) => Under(parent, name).AddComponent<Text>();

    /// <summary>
    /// An instance method because Child needs root, even though the parent is always given here.
    /// </summary>
    TagController Tag(GameObject parent, string name, TRANSLATABLE_TERMS term)
    {
        GameObject go = Child(name, parent);
        go.AddComponent<Image>();
        TagController tag = go.AddComponent<TagController>();
        tag.tagText = UIText(go, "Text");
        tag.termText = term;
        return tag;
    }

    void Carousel(StoreCategoryController c, GameObject go)
    {
        // The left slot is at x -10 and the right slot at +10. The centre stays at the parent's
        // origin. Tests compare item positions to these transforms after the carousel moves.
        c.leftPos = Child("left", go).transform;
        c.leftPos.position = new Vector3(-10, 0, 0);
        c.centerPos = Child("center", go).transform;
        c.rightPos = Child("right", go).transform;
        c.rightPos.position = new Vector3(10, 0, 0);
    }

    StoreObjectController Item(GameObject parent, ObjectType type)
    {
        // The object is named after the enum value. Its own transform is obj, so moving obj moves
        // the item and its model child.
        GameObject go = Child(type.ToString(), parent);
        StoreObjectController item = go.AddComponent<StoreObjectController>();
        item.type = type;
        item.obj = go.transform;
        Child("model", go).AddComponent<MeshRenderer>();
        return item;
    }

    // The dialog of that type on screen (the last opened), or null.
    public static GameDialog Dialog(DIALOG_TYPE type) =>
        UnityEngine.Object.FindObjectsOfType<GameDialog>().LastOrDefault(d => d.whoIAM() == type);

    public StoreObjectManager Manager => system.getCategoryController().getActualManager();

    public static StoreObjectManager ManagerOf(StoreCategoryController c, ObjectType type) =>
        c.storeObjects.First(o => o.type == type).getManager();

    // Moves the carousel of the shown category until the item of that type is centred.
    public void Select(ObjectType type)
    {
        // Rewinds with previous while howLeft is above 0, then steps next once per index, so the
        // result doesn't depend on where the carousel started. Example with the test weapons: from
        // the Beretta at index 1, there is one previous to reach the AK47, then three nexts to
        // reach Machado at index 3. An absent type gives -1, and the carousel stays on the first
        // item. No frames run between steps.
        StoreCategoryController c = system.getCategoryController();
        while (c.howLeft() > 0) system.previous();
        int i = Array.FindIndex(c.storeObjects, o => o.type == type);
        for (int k = 0; k < i; k++) system.next();
    }

    // Sets the amount asked in the open amount dialog (its field's change event) and presses Buy.
    public static void BuyAmount(int amount)
    {
        // With no amount dialog open, Dialog returns null and this line throws
        // NullReferenceException.
        PurchaseAmountDialog d = (PurchaseAmountDialog)Dialog(DIALOG_TYPE.Purchase_Amount);
        d.amount.text = amount.ToString();
        // Raises the field's change handler by hand, which clamps the text. J16 shows 99 becoming
        // 18. Buy then uses the clamped amount.
        d.changeValueInputField();
        d.onClickButton1();
        Engine.Frame();
    }
}

public class StoreTests : GameTest
{
    /// <summary>
    /// The carousel order: AK47 0, Beretta 1, Faca 2, Machado 3, Uzi 4. The tests rely on these
    /// indices.
    /// </summary>
    static readonly ObjectType[] Weapons = { ObjectType.AK47, ObjectType.Beretta, ObjectType.Faca, ObjectType.Machado, ObjectType.Uzi };

    /// <summary>
    /// Both weapons are saved as equipped. They are of different types, secondary and white, so
    /// both can be equipped at once.
    /// </summary>
    static void OwnBerettaAndKnife()
    {
        // What the first run saves (J1): the Beretta equipped and the knife.
        WeaponData beretta = new WeaponData(24, WEAPON_TYPE.Secundary, WEAPON_NAMES.Beretta);
        beretta.setEquippedWeapon(true);
        WeaponData.SAVE_WEAPON_DATA(beretta, false);
        WeaponData knife = new WeaponData(0, WEAPON_TYPE.White, WEAPON_NAMES.Faca);
        knife.setEquippedWeapon(true);
        WeaponData.SAVE_WEAPON_DATA(knife, false);
    }

    [Fact]
    public void J14_StoreNavigationRendersTheSelectedItemAndLeavesToTheCaller()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(10000, Weapons, new[] { ObjectType.Remedio, ObjectType.Bolsa_Pequena });
        Assert.Empty(Engine.Exceptions);

        // The weapons menu is shown, its button tinted, the equipped Beretta centred.
        Assert.Equal(0, s.menu.selectIndex);
        Assert.Equal(Color.green, s.menu.buttonsImage[0].color);
        Assert.True(s.subMenus[0].isFadeIn());
        Assert.Same(s.categories[0], s.system.getCategoryController());
        // The equipped Beretta is centred and shows its display name. Equipped means no Equip
        // button, and the centre button offers upgrades.
        Assert.Equal("WG 9", s.system.nameObject.text);
        Assert.True(s.system.equippedTag.enabled);
        Assert.False(s.system.leftButton.enabled);                 // equipped: no Equip button
        Assert.Same(s.upgradesSprite, s.system.centerButton.image.sprite);
        Assert.True(s.system.previousButton.enabled);
        Assert.True(s.system.nextButton.enabled);
        // Index 1 is the Beretta. selectEquipped put it in the centre slot.
        Assert.Equal(s.categories[0].centerPos.position, s.categories[0].storeObjects[1].obj.position);

        // Previous: the rifle, not bought: price, Buy with the English sprite, two info columns.
        s.system.previous();
        // The 30 frames let the carousel finish moving before its positions are compared.
        Engine.Frames(30);
        Assert.Equal("KA 62", s.system.nameObject.text);
        Assert.Equal(s.categories[0].centerPos.position, s.categories[0].storeObjects[0].obj.position);
        Assert.Equal(s.categories[0].rightPos.position, s.categories[0].storeObjects[1].obj.position);
        // The AK47 is at index 0, so there is nothing further to the left.
        Assert.False(s.system.previousButton.enabled);
        Assert.Same(s.buySprite, s.system.leftButton.image.sprite);
        Assert.False(s.system.centerButton.enabled);
        // The expected text is built with the same "N" format and culture as the panel's, so the
        // test doesn't depend on the thousands separator.
        Assert.Equal(StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.AK_47).getWeaponInformation().getPriceWeapon().ToString("N"), s.system.priceText.text);
        Assert.False(s.system.equippedTag.enabled);
        Assert.Equal(LAYOUT_INFO_TEXT.Two_One, s.system.layoutTexts.getLayout());

        // The items menu fades in and hands its carousel to the panel.
        s.menu.hitMenuButton(1);
        // 60 frames cover the weapons menu fading out and the items menu fading in.
        Engine.Frames(60);
        Assert.Equal(Color.green, s.menu.buttonsImage[1].color);
        Assert.False(s.subMenus[0].isFaded());
        Assert.Same(s.categories[1], s.system.getCategoryController());
        // No items were given, so Build's list starts with the medicine.
        Assert.Equal("Medicine", s.system.nameObject.text);

        // Leaving as set by the caller: back to the mission select.
        StoreMenuController.setTypeReturn(TypeStoreReturn.SELECT_MISSION);
        s.menu.exitStore();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frames(2);
        Assert.Equal((int)TagUtils.SceneIndexes.SELECT_MISSION, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void J14_FirstVisitRunsTheStoreGuideWhoseStepsMoveTheTabsAndSaveItDone()
    {
        OwnBerettaAndKnife();
        // An empty items array plus a tutorial that isn't done: the guide starts on its first
        // weapons step.
        StoreScene s = StoreScene.Build(10000, Weapons, new ObjectType[0], storeTutorialDone: false);
        GuidePositioner guide = UnityEngine.Object.FindObjectOfType<GuidePositioner>();
        Assert.Equal(T(TRANSLATABLE_TERMS.Guide_store_weapon_1), guide.dialogText.text);

        // The menu and tab shown after each Next; the guide's terms follow in their enum order.
        int[] menus = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2 };
        int[] tabs = { 0, 0, 0, 1, 2, 0, 0, 0, 0, 0, 0, 0, 1, 2 };
        for (int step = 0; step < menus.Length; step++)
        {
            guide.clickNext();
            Engine.Frame();
            // Relies on the guide terms being consecutive enum values. Step 0 expects
            // Guide_store_weapon_1 + 1.
            Assert.Equal(T(TRANSLATABLE_TERMS.Guide_store_weapon_1 + step + 1), guide.dialogText.text);
            Assert.Equal(menus[step], s.menu.selectIndex);
            Assert.Same(s.subMenus[menus[step]].subMenuController.categoryController[tabs[step]], s.system.getCategoryController());
        }

        // The last Next returns to the first tab, shows the closing message and saves the flag.
        guide.clickNext();
        Engine.Frame();
        // Unity's overloaded == is true for a destroyed object, so this passes once the guide has
        // removed itself.
        Assert.True(guide == null);
        Assert.Equal(0, s.menu.selectIndex);
        Assert.Same(s.categories[0], s.system.getCategoryController());
        Assert.Equal(T(TRANSLATABLE_TERMS.Tutorial_guide_final_message), StoreScene.Dialog(DIALOG_TYPE.Notification).dialogText.text);
        Assert.True(Saved().getStoreTutorialDone());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void J15_BuyAndEquipWeaponsWithGold()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(20000, Weapons, new ObjectType[0]);
        // The price is a float. It is cast to long below, the same way the gold is compared.
        float price = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Machado).getWeaponInformation().getPriceWeapon();

        // Buy the axe: confirm with the first button.
        s.Select(ObjectType.Machado);
        s.system.leftButtonAction();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();

        // Checks both the live profile and the saved data, so the purchase was both taken and
        // saved.
        Assert.Equal(20000 - (long)price, StoreScene.Profile.gold);
        Assert.Equal(20000 - (long)price, UserProfile.recoveryIndexedData().gold);
        WeaponData axe = WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Machado);
        Assert.NotNull(axe);
        Assert.True(axe.isEquippedWeapon());
        // Buying equipped the axe, and the knife lost its equipped flag.
        Assert.False(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Faca).isEquippedWeapon());
        Assert.True(s.system.priceText.enabled);
        Assert.Equal("Purchased", s.system.priceText.text);
        Assert.True(s.system.equippedTag.enabled);
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.Confirmation));

        // Equip the knife again: the axe is unequipped, both saved.
        s.Select(ObjectType.Faca);
        // The knife is owned but no longer equipped, so the left button offers Equip.
        Assert.Same(s.equipSprite, s.system.leftButton.image.sprite);
        s.system.leftButtonAction();
        Assert.True(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Faca).isEquippedWeapon());
        Assert.False(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Machado).isEquippedWeapon());
        Assert.True(s.system.equippedTag.enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TooLittleGoldOpensMoreGoldWhoseFirstButtonGoesToThePremiumTab()
    {
        OwnBerettaAndKnife();
        // 100 gold is less than the Uzi's price, so confirming the purchase opens the more-gold
        // dialog instead of buying.
        StoreScene s = StoreScene.Build(100, Weapons, new ObjectType[0]);
        s.Select(ObjectType.Uzi);
        s.system.leftButtonAction();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();

        Assert.Equal(100, StoreScene.Profile.gold);
        Assert.Null(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Uzi));
        GameDialog more = StoreScene.Dialog(DIALOG_TYPE.More_Gold);
        Assert.NotNull(more);
        float price = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.Uzi).getWeaponInformation().getPriceWeapon();
        // The dialog names the shortfall, the price minus the 100 held, in the "N" format.
        Assert.Contains((price - 100).ToString("N"), more.dialogText.text);

        more.onClickButton1();
        Engine.Frame();
        // The dialog's first button switches to the premium menu, shows its info panel and hands
        // the panel the premium tab.
        Assert.Equal(2, s.menu.selectIndex);
        Assert.True(s.panelInfoPremium.activeSelf);
        Assert.Same(s.categories[2], s.system.getCategoryController());
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.More_Gold));
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<LoadingCancelDialog>());   // the premium controller loads
    }

    [Fact]
    public void J16_BuyMagazinesBoundedByGoldAndTheTwentyMagazineLimit()
    {
        StoreBuySystem.getInstance();
        StoreScene.Loader(100000);
        // The AK47 is bought before the scene exists. finalizeInstance drops the instance, so
        // Build's store works on a fresh StoreBuySystem that reads the saved data.
        StoreBuySystem.getInstance().buyWeapon(WEAPON_NAMES.AK_47, WEAPON_TYPE.Primary, StoreScene.Profile);
        StoreBuySystem.finalizeInstance();
        StoreScene s = StoreScene.Build(100000, Weapons, new ObjectType[0]);
        JALDETO.WeaponInformation info = StoreBuySystem.getInstance().getInfo(WEAPON_NAMES.AK_47).getWeaponInformation();
        int capacity = info.getCartridgeCapacity();
        float price = info.getCartridgePrice();
        // The purchase came with two magazines, so 2 magazines are held before buying more.
        Assert.Equal(2 * capacity, WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.AK_47).getBullets());

        s.Select(ObjectType.AK47);
        Assert.Same(s.bulletsSprite, s.system.rightButton.image.sprite);
        s.system.rightButtonAction();
        Engine.Frame();
        PurchaseAmountDialog d = (PurchaseAmountDialog)StoreScene.Dialog(DIALOG_TYPE.Purchase_Amount);
        d.amount.text = "99";
        d.changeValueInputField();
        Assert.Equal("18", d.amount.text);                          // 20 less the 2 held

        StoreScene.BuyAmount(5);
        Assert.Equal(7 * capacity, WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.AK_47).getBullets());
        // Build reset the gold to 100000 through Loader, so only the five magazines are deducted.
        Assert.Equal(100000 - (long)(5 * price), UserProfile.recoveryIndexedData().gold);
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.Purchase_Amount));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AmountDialogIsBoundedByTheGold()
    {
        StoreScene.Loader(0);
        StoreBuySystem.getInstance().giveMeWeapon(WEAPON_NAMES.AK_47, WEAPON_TYPE.Primary);
        StoreBuySystem.finalizeInstance();
        float price = new StoreWeaponInformation(WEAPON_NAMES.AK_47).getWeaponInformation().getCartridgePrice();
        // The gold covers 3.5 magazines. An amount of 10 is clamped to the 3 whole magazines it
        // can pay for.
        StoreScene s = StoreScene.Build((long)(3.5f * price), Weapons, new ObjectType[0]);

        s.Select(ObjectType.AK47);
        s.system.rightButtonAction();
        Engine.Frame();
        PurchaseAmountDialog d = (PurchaseAmountDialog)StoreScene.Dialog(DIALOG_TYPE.Purchase_Amount);
        d.amount.text = "10";
        d.changeValueInputField();
        Assert.Equal("3", d.amount.text);
        // The gold text shows the cost of the clamped amount. For example, a price of 200 gives
        // 700 gold, and 3 magazines show 600.
        Assert.Equal((3 * price).ToString("N"), d.gold.text);

        d.amount.text = "";                 // the field cleared to type a new amount
        d.changeValueInputField();
        // An empty field becomes "0", with a zero cost shown.
        Assert.Equal("0", d.amount.text);
        Assert.Equal(0f.ToString("N"), d.gold.text);
    }

    [Fact]
    public void BuyWeaponTakesNothingWhenGoldIsShortOrTheWeaponIsOwned()
    {
        StoreScene.Loader(0);
        StoreBuySystem buy = StoreBuySystem.getInstance();
        float price = buy.getInfo(WEAPON_NAMES.Uzi).getWeaponInformation().getPriceWeapon();
        StoreScene.Profile.gold = (long)price - 1;
        // One gold short: the purchase is refused and nothing is taken.
        Assert.False(buy.buyWeapon(WEAPON_NAMES.Uzi, WEAPON_TYPE.Secundary, StoreScene.Profile));
        Assert.Equal((long)price - 1, StoreScene.Profile.gold);

        StoreScene.Profile.gold = (long)price * 2;
        Assert.True(buy.buyWeapon(WEAPON_NAMES.Uzi, WEAPON_TYPE.Secundary, StoreScene.Profile));
        // A second purchase of the owned Uzi is refused. The balance stays at one price: 2 prices
        // minus the 1 paid.
        Assert.False(buy.buyWeapon(WEAPON_NAMES.Uzi, WEAPON_TYPE.Secundary, StoreScene.Profile));
        Assert.Equal((long)price, StoreScene.Profile.gold);
    }

    [Fact]
    public void CartridgePurchaseStopsWhenGoldRunsOut()
    {
        StoreScene.Loader(0);
        StoreBuySystem buy = StoreBuySystem.getInstance();
        buy.giveMeWeapon(WEAPON_NAMES.M4, WEAPON_TYPE.Primary);
        JALDETO.WeaponInformation info = buy.getInfo(WEAPON_NAMES.M4).getWeaponInformation();
        int before = buy.getInfo(WEAPON_NAMES.M4).getData().getBullets();
        // Exactly enough gold for two magazines.
        StoreScene.Profile.gold = (long)(info.getCartridgePrice() * 2);

        // Asking for 5 still returns true, but only the 2 that the gold covers are added, leaving
        // the gold at 0. The next request for 1 is refused.
        Assert.True(buy.buyCartridgeWeapon(WEAPON_NAMES.M4, StoreScene.Profile, 5));
        Assert.Equal(before + 2 * info.getCartridgeCapacity(), WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.M4).getBullets());
        Assert.Equal(0, StoreScene.Profile.gold);
        Assert.False(buy.buyCartridgeWeapon(WEAPON_NAMES.M4, StoreScene.Profile, 1));
    }

    [Fact]
    public void CancellingTheConfirmationBuysNothing()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(20000, Weapons, new ObjectType[0]);
        s.Select(ObjectType.Machado);
        s.system.leftButtonAction();
        // The second button cancels, so no gold is taken, no weapon is saved, and the dialog
        // closes.
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton2();
        Engine.Frame();
        Assert.Equal(20000, StoreScene.Profile.gold);
        Assert.Null(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Machado));
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.Confirmation));
    }

    [Fact]
    public void ExitToMainMenuConfirmsAndLoadsIndexOne()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(0, Weapons, new ObjectType[0]);
        // Escape on the store opens the exit confirmation. The return target here is whatever
        // StoreMenuController's static setting holds.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        GameDialog confirm = StoreScene.Dialog(DIALOG_TYPE.Confirmation);
        Assert.NotNull(confirm);
        confirm.onClickButton1();
        Engine.Frames(2);
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ExitFromAMissionsStoreVisitLoadsTheMission()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(0, Weapons, new ObjectType[0]);
        // With a mission to load on return, confirming loads the mission loading scene and clears
        // the stored mission name.
        StoreMenuController.setTypeReturn(TypeStoreReturn.LOADING_MISSION);
        StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN = "mission_3";
        s.menu.exitStore();
        StoreScene.Dialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frames(2);
        Assert.Equal("mission_loading", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal(string.Empty, StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN);
    }

    [Fact]
    public void ButtonsShowTheSavedLanguagesSprites()
    {
        // Portuguese is saved before Build, so the translator picks index 1 of each sprite pair.
        // Nothing is owned, so the centred item shows Buy.
        Config.ConfigurationData.SAVE_DATA(new Config.ConfigurationData(SystemLanguage.Portuguese));
        StoreScene s = StoreScene.Build(0, Weapons, new ObjectType[0]);
        Assert.Equal("buy-pt", s.system.leftButton.image.sprite.name);
    }

    [Fact]
    public void EscapeOnAnUpgradeReturnsToTheWeapon()
    {
        OwnBerettaAndKnife();
        StoreScene s = StoreScene.Build(0, Weapons, new ObjectType[0]);
        // On the equipped Beretta, the centre button opens the upgrade carousel, and the right
        // button becomes Return.
        s.system.centerButtonAction();                              // Upgrades of the Beretta
        Assert.Same(s.upgrades, s.system.getCategoryController());
        Assert.Same(s.returnSprite, s.system.rightButton.image.sprite);

        // Escape on the upgrades goes back to the weapons tab and opens no exit confirmation.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Same(s.categories[0], s.system.getCategoryController());
        Assert.Null(StoreScene.Dialog(DIALOG_TYPE.Confirmation));
    }
}
