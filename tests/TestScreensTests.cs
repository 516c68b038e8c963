/*
 * Drives the test screens through the Engine test harness. Each test builds its objects in code,
 * feeds key presses and touches one Engine.Frame at a time, and then checks saved preferences, the
 * scene index or component state. The first test covers the look key, a label that writes a weapon
 * id, the exit dialog and a query, consume, query round in billing. The second covers weapon
 * assembly, the menu carousel and saving the assembled weapon. Both tests end by requiring that no
 * frame raised an exception.
 */
using System.Reflection;
using Fenvario;
using MissionProperties;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TestScreensTests : GameTest
{
    [Fact]
    public void J37_TestScreens_ButtonsAndKeysDoWhatTheySay()
    {
        // The display is 1000x600 at 60 frames a second. Touch positions below are screen pixels
        // in this space, with y counted up from the bottom.
        Engine.SetDisplay(1000, 600, 60);
        StepLevel level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, 0);
        // The dialog prefab is set before Wake so that it is already in place when the level's
        // components start.
        level.scene.dialog = Round.Prefab("dialogs/Paper");
        TesteFollowTarget follow = level.Add<TesteFollowTarget>("LookHere");
        CallDialogExample dialogs = level.Add<CallDialogExample>("Dialogs");
        GUIText label = level.Add<GUIText>("M4");
        label.text = "M4";
        label.fontSize = 20;
        // GUIText is placed in viewport units, so (0.5, 0.5) is the screen centre, which is (500,
        // 300) on this display. The touch at (505, 290) therefore lands on the text.
        label.transform.position = new Vector3(0.5f, 0.5f, 0);
        label.gameObject.AddComponent<WriteSelectWeapon>().idToWrite = 7;
        InAppBillingService billing = level.Add<InAppBillingService>("Billing");
        GeneralTests store = level.Add<GeneralTests>("BillingTests");
        store.field = level.Add<InputField>("Sku");
        level.Wake();

        Engine.PressKey(KeyCode.N);                     // N: the camera goes to look
        Engine.Frame();
        Assert.True(FollowTarget.instance.getIsFollow());

        Engine.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(505, 290) });
        Engine.Frame();
        // After one tap, both the primary and the white-weapon preference are expected to hold the
        // label's id, 7.
        Assert.Equal(7, PlayerPrefs.GetInt(DataBaseKeys.selectedPrimaryWeapon));
        Assert.Equal(7, PlayerPrefs.GetInt(DataBaseKeys.selectedWhiteWeapon));

        dialogs.clickExit();                            // exit: a dialog whose second button quits
        Engine.Frame();
        GameDialog exit = Object.FindObjectOfType<GameDialog>();
        exit.onClickButton2();
        Assert.True(Engine.QuitCalled);

        // The product is marked as bought before the service starts. After query, consume and
        // query, the inventory from the last query is expected to no longer hold it.
        InAppBillingService.TestMarkProductBought("gold_1");
        billing.startService();
        store.field.text = "gold_1";
        store.clickQuery(billing);
        Engine.Frame();
        store.clickConsume(billing);                    // consumes the owned product
        Engine.Frame();
        store.clickQuery(billing);
        Engine.Frame();
        // inventory is private to GeneralTests and is read here by reflection. Renaming that field
        // breaks this line at run time, not at compile time.
        Inventory inventory = (Inventory)typeof(GeneralTests).GetField("inventory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(store);
        Assert.False(inventory.hasPurchase("gold_1"));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Makes a GUIText object through Make and uses the given text as both its name and its
    /// content.
    /// </summary>
    static GUIText Label(string text)
    {
        GUIText label = Make(text, typeof(GUIText)).GetComponent<GUIText>();
        label.text = text;
        label.fontSize = 20;
        return label;
    }

    static Renderer Part(string name) => Make(name, typeof(MeshRenderer)).GetComponent<Renderer>();

    /// <summary>
    /// Sends one touch at the same point for each phase, one frame per phase. It then clears the
    /// touches so that later frames see none.
    /// </summary>
    static void Tap(Vector2 at, params TouchPhase[] phases)
    {
        foreach (TouchPhase phase in phases) { Engine.SetTouches(new Touch { phase = phase, position = at }); Engine.Frame(); }
        Engine.SetTouches();
    }

    [Fact]
    public void AssemblyTapTogglesOnceCarouselMovesTheCameraAndStartSavesTheWeapon()
    {
        Engine.SetDisplay(1000, 600, 60);
        GameObject assembly = new GameObject("Assembly");
        // The object stays inactive while its fields are filled. Unity runs Awake on added
        // components only when the object becomes active, so the script wakes with its parts
        // already set.
        assembly.SetActive(false);
        MontaArma parts = assembly.AddComponent<MontaArma>();
        parts.Foregrip = Part("Foregrip"); parts.Silenciador = Part("Silencer"); parts.Cartucho = Part("Cartridge");
        parts.Mira = Part("Sight"); parts.Lanterna = Part("Flashlight");
        parts.GForegrip = Label("Foregrip"); parts.GSilenciador = Label("Silencer"); parts.GCartucho = Label("Cartridge");
        parts.GMira = Label("Sight"); parts.GLanterna = Label("Flashlight"); parts.StartButton = Label("Start");
        assembly.SetActive(true);
        Engine.Frame();
        // A single touch near the top-left corner is held across four frames; afterwards the
        // Foregrip renderer is expected to be enabled.
        Tap(new Vector2(10, 590), TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Stationary, TouchPhase.Ended);
        Assert.True(parts.Foregrip.enabled);
        Object.Destroy(assembly);

        GameObject camera = Make("Main Camera", typeof(Camera));
        // The MainCamera tag lets Camera.main find this camera.
        camera.tag = "MainCamera";
        GameObject screen = new GameObject("Menu");
        screen.SetActive(false);
        MenuScript menu = screen.AddComponent<MenuScript>();
        menu.startButtonDefense = Label("Defense"); menu.startButtonNormal = Label("Normal");
        menu.first = Label("First"); menu.rankingGUI = Label("Ranking");
        menu.arma2 = new Vector3(4, 0, 0);
        menu.camera = camera.transform;
        menu.velocidadeTransiçao = 10;
        MontaArmaTeste weapon = screen.AddComponent<MontaArmaTeste>();
        weapon.name = WEAPON_NAMES.M4;
        weapon.texto = Label("Bullets");
        weapon.cartucho = Part("Cartridge").gameObject; weapon.foregrip = Part("Foregrip").gameObject;
        weapon.mira = Part("Sight").gameObject; weapon.suporte = Part("Support").gameObject; weapon.lanterna = Part("Flashlight").gameObject;
        screen.SetActive(true);
        Engine.Frame();
        Tap(new Vector2(800, 300), TouchPhase.Began, TouchPhase.Ended);   // the right half: the next weapon
        // 25 frames, about 0.42 s at 60 fps with velocidadeTransiçao 10, are expected to bring the
        // camera exactly onto arma2 at (4, 0, 0).
        Engine.Frames(25);
        Assert.Equal(menu.arma2, camera.transform.position);

        // Five keys are pressed, one frame each. The saved weapon below is expected to list
        // exactly four upgrades, in the order given.
        foreach (KeyCode key in new[] { KeyCode.G, KeyCode.K, KeyCode.L, KeyCode.Alpha1, KeyCode.Alpha3 }) { Engine.PressKey(key); Engine.Frame(); }
        Engine.PressKey(KeyCode.A);                     // start: the assembled weapon is saved
        Engine.Frame();
        WeaponData saved = WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.M4);
        Assert.Equal(10, saved.getBullets());
        Assert.Equal(WEAPON_TYPE.Primary, saved.getTypeWeapon());
        Assert.Equal(new[] { WEAPON_UPGRADES.Foregrip, WEAPON_UPGRADES.Lanterna, WEAPON_UPGRADES.Upgrade_I, WEAPON_UPGRADES.Upgrade_III },
            saved.getUpgrades().ConvertAll(u => u.getUpgrade()).ToArray());
        Assert.Equal(3, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.Empty(Engine.Exceptions);
    }
}
