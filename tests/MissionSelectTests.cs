/*
 * Drives the mission select and mission loading screens from start to finish. It builds their
 * objects in code, clicks through them and steps Engine frames between clicks. SelectScreen.Build
 * wires a MissionSceneManager to its panels, one mode card, two map cards and a mission list,
 * using the UiTest helpers that other scene tests share. UiTest.SaveConcluded and SaveWeapon store
 * progress and ammo before the map is opened, because the list reads them when it fills. Each test
 * goes mode, map, mission in that order and checks cards, dialogs and the active scene.
 * BuildLoadingScene builds the loading screen after LoadingMissionManager.loadMission has switched
 * to it.
 */
using System.Reflection;
using Fenvario;
using MissionProperties;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The mission select scene as its scene file holds it: MissionSceneManager with the mode, map and
// mission panels, the Ingriville map (with Big_Rocke beside it), the mission list filled from
// Resources/select/MissionBox, and the sounds (with the SettingsController they read).
public class SelectScreen
{
    /// <summary>
    /// These are what the tests reach after Build: the manager for back() and canMakeAnyAction, the
    /// History mode card, the Ingriville map card, and the mission list whose boxes Box() reads.
    /// </summary>
    public MissionSceneManager manager;
    public ModeItemController history;
    public MapItemController ingriville;
    public MissionSelecterController missions;

    // Fields are set while the scene root is inactive, so every Awake sees them, as a scene load does.
    public static SelectScreen Build()
    {
        var s = new SelectScreen();
        GameObject root = new GameObject("MissionScene");
        root.SetActive(false);
        UiTest.Child(root, "Settings").AddComponent<SettingsController>();

        s.manager = UiTest.Child(root, "Manager").AddComponent<MissionSceneManager>();
        MissionSceneManager m = s.manager;
        m.fadePanel = UiTest.Ui<Image>(root, "Fade");
        // Every panel, title and line is a fresh child of the root. Ui<Image> and Ui<Text> come
        // with the RectTransform that UI graphics require, which is what the .rectTransform
        // transition fields take.
        m.modeTransition = UiTest.Ui<Image>(root, "ModePanel").rectTransform;
        m.selectMode = UiTest.Ui<Text>(root, "ModeTitle");
        m.lineSelectMode = UiTest.Ui<Image>(root, "ModeLine");
        m.mapTransition = UiTest.Ui<Image>(root, "MapPanel").rectTransform;
        m.selectMap = UiTest.Ui<Text>(root, "MapTitle");
        m.lineSelectMap = UiTest.Ui<Image>(root, "MapLine");
        m.missionTransition = UiTest.Ui<Image>(root, "MissionPanel").rectTransform;
        m.missionSelect = UiTest.Ui<Text>(root, "MissionTitle");
        m.lineMissionSelect = UiTest.Ui<Image>(root, "MissionLine");
        m.blockPanel = UiTest.Child(root, "Block");
        // The block panel is turned off before activation, so the screen starts without it and the
        // manager is left to show it.
        m.blockPanel.SetActive(false);
        // The background is a 30 s looping clip, the music whose fade later tests wait out. The
        // button sound lasts 0.2 s and the mission sound 1 s, and neither loops.
        m.backgroundSound = UiTest.Sound(root, "Background", 30f, true);
        m.buttonSound = UiTest.Sound(root, "Button", 0.2f, false);
        m.selectMissionSound = UiTest.Sound(root, "SelectMission", 1f, false);

        s.history = UiTest.Child(root, "History").AddComponent<ModeItemController>();
        // This card stands for History mode, the one the tests click to reach the maps.
        s.history.modeType = GameModeType.History;
        s.history.titleMode = UiTest.Ui<Text>(s.history.gameObject, "Title");
        s.history.descriptionMode = UiTest.Ui<Text>(s.history.gameObject, "Description");

        GameObject maps = UiTest.Child(root, "Maps");
        m.mapSelecter = maps.AddComponent<MapSelecterController>();
        DragMenuMissionScene mapDrag = UiTest.Drag(maps);
        // There are two map cards. Ingriville is NORMAL and is the one the tests click; Big_Rocke
        // is BLOCKED, so the selecter and drag menu also hold a card in the other state.
        s.ingriville = Map(maps, GameMapType.Ingriville, MapItemController.MISSION_STATE.NORMAL);
        MapItemController bigRocke = Map(maps, GameMapType.Big_Rocke, MapItemController.MISSION_STATE.BLOCKED);
        // The selecter's items and the drag menu's draggableItems list the same two cards in the
        // same order.
        m.mapSelecter.items = new[] { s.ingriville, bigRocke };
        mapDrag.draggableItems = new[] { s.ingriville.GetComponent<RectTransform>(), bigRocke.GetComponent<RectTransform>() };

        GameObject list = UiTest.Child(root, "Missions");
        s.missions = list.AddComponent<MissionSelecterController>();
        m.missionSelecter = s.missions;
        // Resources.Load returns null when no asset sits at this path under a Resources folder.
        s.missions.missionBoxPrefab = Resources.Load<GameObject>("select/MissionBox");
        s.missions.parentMissionBox = UiTest.Ui<Image>(list, "Boxes").rectTransform;
        // The list's drag menu gets its own Next and Previous buttons as children of the list
        // object.
        s.missions.dragMenu = UiTest.Drag(list);

        // Activating the root runs Awake and OnEnable of every component in one pass, with all
        // fields already assigned. Start follows on the first frame.
        root.SetActive(true);
        return s;
    }

    /// <summary>
    /// Builds one map card: an Image child named after the enum value, for example "Ingriville" for
    /// GameMapType.Ingriville. The card carries a MapItemController with its type, lock state,
    /// count and name texts, and the Completed tag object.
    /// </summary>
    static MapItemController Map(GameObject parent, GameMapType type, MapItemController.MISSION_STATE state)
    {
        MapItemController map = UiTest.Ui<Image>(parent, type.ToString()).gameObject.AddComponent<MapItemController>();
        map.mapType = type;
        map.state = state;
        map.missionCount = UiTest.Ui<Text>(map.gameObject, "Count");
        map.mapName = UiTest.Ui<Text>(map.gameObject, "Name");
        map.completedtag = UiTest.Child(map.gameObject, "Completed");
        return map;
    }

    /// <summary>
    /// Index 0 is the first box under parentMissionBox. Transform.GetChild throws past the last
    /// child, and the result is null if that child lacks a MissionItemController.
    /// </summary>
    public MissionItemController Box(int index)
    {
        return missions.parentMissionBox.GetChild(index).GetComponent<MissionItemController>();
    }
}

// Small scene-building steps shared by the select, loading and round scenes.
public static class UiTest
{
    /// <summary>
    /// Passing false to SetParent keeps the new object's local position, rotation and scale at
    /// their defaults, instead of recomputing them to hold a world pose.
    /// </summary>
    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>
    /// This is Child plus one added component of type T, so each call makes exactly one new object.
    /// </summary>
    public static T Ui<T>(GameObject parent, string name) where T : Component
    {
        return Child(parent, name).AddComponent<T>();
    }

    // An AudioSource with a clip of the given length, volume-driven by ApplyVolumeSound (fades on).
    public static ApplyVolumeSound Sound(GameObject parent, string name, float seconds, bool loop)
    {
        AudioSource source = Ui<AudioSource>(parent, name);
        // The clip holds seconds × 1000 mono samples at 1000 Hz, so its length is the given
        // seconds. For example, 0.2 gives 200 samples; the int cast drops anything below a
        // millisecond.
        source.clip = AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);
        source.loop = loop;
        ApplyVolumeSound sound = source.gameObject.AddComponent<ApplyVolumeSound>();
        sound.hasEffects = true;
        return sound;
    }

    public static DragMenuMissionScene Drag(GameObject go)
    {
        // Adds the drag menu to the given object and hangs its Next and Previous buttons under
        // that same object.
        DragMenuMissionScene drag = go.AddComponent<DragMenuMissionScene>();
        drag.nextButton = Ui<Button>(go, "Next");
        drag.previousButton = Ui<Button>(go, "Previous");
        return drag;
    }

    /// <summary>
    /// Saves the weapon as equipped with this many bullets. In the tests below, 13 * 5 = 65 passes
    /// the mission click, while 13 * 3 = 39 brings the store offer.
    /// </summary>
    public static void SaveWeapon(WEAPON_NAMES name, WEAPON_TYPE type, int bullets)
    {
        WeaponData data = new WeaponData(bullets, type, name);
        data.setEquippedWeapon(true);
        WeaponData.SAVE_WEAPON_DATA(data);
    }

    public static void SaveConcluded(MissionTypes type, byte stars)
    {
        // Loading first and saving back keeps what is already stored for the mission; it is then
        // marked concluded with this star count registered.
        MissionStats stats = MissionStats.loadMissionStats(type);
        stats.concludedMission();
        stats.registerPontuation(stars);
        MissionStats.saveMissionStats(type, stats);
    }
}

public class MissionSelectTests : GameTest
{
    /// <summary>
    /// FindObjectOfType returns an active GameDialog, or null when none is open. With one dialog up
    /// at a time, that is the open one.
    /// </summary>
    static GameDialog Dialog() { return Object.FindObjectOfType<GameDialog>(); }

    static SelectScreen OpenIngrivilleMissions()
    {
        // Walks to the Ingriville mission list: mode card, then map card. It waits 200 frames
        // after each click so each panel's transition can run.
        SelectScreen s = SelectScreen.Build();
        Engine.Frames(150);                 // fade out and the mode panel slide in
        s.history.clickMode();
        Engine.Frames(200);
        s.ingriville.clickMap();
        Engine.Frames(200);
        return s;
    }

    [Fact]
    public void J22_MissionSelect_ModeMapMissionThenLoading()
    {
        // Mission one is saved as concluded with three stars, plus 65 Beretta bullets, before the
        // screen is built.
        UiTest.SaveConcluded(MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, 3);
        UiTest.SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 13 * 5);
        SelectScreen s = SelectScreen.Build();
        Engine.Frames(150);
        s.history.clickMode();
        Engine.Frames(200);
        // One concluded mission shows as "1/15" on the Ingriville card, and the Completed tag
        // stays off.
        Assert.Equal("1/15", s.ingriville.missionCount.text);
        Assert.False(s.ingriville.completedtag.activeSelf);

        s.ingriville.clickMap();
        Engine.Frames(200);
        MissionItemController first = s.Box(0);
        // The first box's title is its number, " - " and the translated mission name. Its sprite
        // is named after the MissionTypes value.
        Assert.Equal("1 - " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Ingriville_mission_one_name), first.titleMission.text);
        Assert.Equal("INGRIVILLE_HISTORY_MISSION_ONE", first.missionImage.sprite.name);
        // Three saved stars light star3 but not star4.
        Assert.True(first.star3.activeSelf);
        Assert.False(first.star4.activeSelf);
        // Box 1 is open because mission one is concluded; box 2 stays locked because mission two
        // is not.
        Assert.False(s.Box(1).blockMissionTag.activeSelf);
        Assert.True(s.Box(2).blockMissionTag.activeSelf);

        s.Box(1).clickMission();            // five magazines: no store offer
        // No dialog at all means neither a lock notice nor a store offer came up.
        Assert.Null(Dialog());
        Engine.Frames(150);                 // the music fades out (2.1 s), then the loading scene
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LockedMissionOpensNotificationAndKeepsScreenAnswering()
    {
        // With nothing saved, box 1 is locked. Its click brings a Notification dialog, and the
        // manager must still accept actions afterwards.
        SelectScreen s = OpenIngrivilleMissions();
        s.Box(1).clickMission();
        Assert.Equal(DIALOG_TYPE.Notification, Dialog().whoIAM());
        Assert.True(s.manager.canMakeAnyAction());
    }

    [Fact]
    public void TooLittleAmmoOffersStoreWhoseYesReturnsToLoading()
    {
        // These 39 bullets, against the 65 that pass above, make the click on box 0 ask a
        // Confirmation.
        UiTest.SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 13 * 3);
        SelectScreen s = OpenIngrivilleMissions();
        s.Box(0).clickMission();
        GameDialog dialog = Dialog();
        Assert.Equal(DIALOG_TYPE.Confirmation, dialog.whoIAM());

        // Button 1 accepts the offer. After the music fade, the scene at build index 2 becomes
        // active.
        dialog.onClickButton1();
        Engine.Frames(40);                  // 0.5 s fade of the music
        // TP_RETURN is private and static, so it is read by reflection and must hold
        // LOADING_MISSION. The scene name kept for the return must be box 0's,
        // ingriville_episode_one.
        Assert.Equal(TypeStoreReturn.LOADING_MISSION, typeof(StoreMenuController)
            .GetField("TP_RETURN", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
        Assert.Equal("ingriville_episode_one", StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void BackAndEscapeStepBackToMainMenu()
    {
        SelectScreen s = OpenIngrivilleMissions();
        // back() leaves the mission list for the maps, and Escape leaves the maps for the mode
        // cards. Build index 1 must not be reached yet, which shows each step goes back one level
        // only.
        s.manager.back();
        Engine.Frames(200);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(200);
        Assert.NotEqual(1, SceneManager.GetActiveScene().buildIndex);
        s.manager.back();                   // mode -> main menu
        Engine.Frames(100);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void NextOnTheMissionListKeepsTheScreenAnswering()
    {
        SelectScreen s = OpenIngrivilleMissions();
        // Clicking the map card again while the mission list is shown must not leave the manager
        // refusing actions.
        s.ingriville.clickMap();            // the map card behind the list: next() in the mission state
        Assert.True(s.manager.canMakeAnyAction());
    }

    [Fact]
    public void ACardLockedBeforeOpensOnceItsMissionIsConcluded()
    {
        // Ammo is enough here, so only the lock decides what a click on box 1 does.
        UiTest.SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 13 * 5);
        SelectScreen s = OpenIngrivilleMissions();
        Assert.True(s.Box(1).blockMissionTag.activeSelf);
        // The test goes back to the map panel and concludes missions one and two. Reopening the
        // map must refill the list from the saves, so box 1 is no longer locked.
        s.manager.back();
        Engine.Frames(200);
        UiTest.SaveConcluded(MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, 1);
        UiTest.SaveConcluded(MissionTypes.INGRIVILLE_HISTORY_MISSION_TWO, 1);
        s.ingriville.clickMap();
        Engine.Frames(200);

        s.Box(1).clickMission();
        // No dialog comes up, and the mission goes straight to loading as in the first test.
        Assert.Null(Dialog());
        Engine.Frames(150);
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissionOpensOnlyAfterThePreviousIsConcluded()
    {
        UiTest.SaveConcluded(MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, 1);
        SelectScreen s = OpenIngrivilleMissions();
        // With mission one concluded, missions 0 and 1 are open and mission 2 stays blocked, since
        // each waits for the one before it.
        Assert.False(s.missions.isMissionBlock(0));
        Assert.False(s.missions.isMissionBlock(1));
        Assert.True(s.missions.isMissionBlock(2));
    }

    [Fact]
    public void J23_MissionLoading_LoadsSceneByNameAndActivatesOnTap()
    {
        // loadMission with a scene name makes mission_loading active after one frame; its manager
        // and screens are then built by hand.
        LoadingMissionManager.loadMission("ingriville_episode_one", false);
        Engine.Frame();
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);

        LoadingMissionManager loading = BuildLoadingScene(10f);
        Engine.Frame();
        // One frame in, the text is the translated Loading term followed by one dot.
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(loading.loadingTerm) + ".", loading.loadText.text);
        Engine.Frame();
        // By the next frame loading shows 100% and the continue screen is up. The scene still
        // stays for 10 more frames, since the 10 s sound is still playing and no tap has come.
        Assert.Equal("100%", loading.loadPercentual.text);
        Assert.True(loading.continueScreen.activeSelf);
        Engine.Frames(10);
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);

        // A press and release at the origin is the tap. The loading screen shows again, and the
        // mission opens once the sound has faded.
        Engine.SetMouse(Vector3.zero, true);
        Engine.Frame();
        Engine.SetMouse(Vector3.zero);
        Assert.True(loading.loadingScreen.activeSelf);
        Engine.Frames(110);                 // the sound fades out over 2 s, then the mission opens
        Assert.Equal("ingriville_episode_one", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LoadingOpensMissionWhenTheSoundEndsWithoutTap()
    {
        // With a 1 s sound and no tap, the mission scene opens on its own within 60 frames.
        LoadingMissionManager.loadMission("defensive_mission_2", false);
        Engine.Frame();
        BuildLoadingScene(1f);
        Engine.Frames(60);
        Assert.Equal("defensive_mission_2", SceneManager.GetActiveScene().name);
    }

    // The "mission_loading" scene: its manager with the screens, texts and one sound of the given length.
    static LoadingMissionManager BuildLoadingScene(float soundSeconds)
    {
        GameObject root = new GameObject("Loading");
        root.SetActive(false);
        UiTest.Child(root, "Settings").AddComponent<SettingsController>();
        LoadingMissionManager l = root.AddComponent<LoadingMissionManager>();
        l.loadingScreen = UiTest.Child(root, "LoadingScreen");
        l.continueScreen = UiTest.Child(root, "ContinueScreen");
        // The continue screen starts hidden; the assertions above expect the manager to show it at
        // 100%.
        l.continueScreen.SetActive(false);
        l.loadText = UiTest.Ui<Text>(l.loadingScreen, "Text");
        l.loadPercentual = UiTest.Ui<Text>(l.loadingScreen, "Percent");
        l.backgroundImage = UiTest.Ui<Image>(root, "Background");
        l.loadingTerm = TRANSLATABLE_TERMS.Loading;
        l.myAudio = UiTest.Sound(root, "Sound", soundSeconds, false);
        // The only random sound is the clip the AudioSource already holds, and the only image is
        // one sprite. Whatever the manager picks is therefore fixed, with the given length.
        l.randomSounds = new[] { l.myAudio.GetComponent<AudioSource>().clip };
        l.randomImages = new[] { Resources.Load<Sprite>("mission_select/MISSION_BASIC") };
        root.SetActive(true);
        return l;
    }
}
