/*
 * Builds bare main-menu pieces from components (the scene loader with its music, the buttons'
 * holder, the sliding panel transition, the settings widgets, the tutorial guides and the rate
 * check) and drives them with Engine frames, key presses and dialog clicks. Tests check panel
 * offsets and button states after each slide, what Escape does on each panel, which scene loads
 * next, which tutorial guide opens and which flags are saved, and when the rate prompt shows.
 * Private statics are read by reflection, and saved flags are read back through Saved and
 * SavedRate.
 */
using System.Linq;
using System.Reflection;
using PersistRate;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{

    static T Add<T>(string name) where T : Component
    {
        return Make(name, typeof(T)).GetComponent<T>();
    }

    static Button NewButton(string name)
    {
        return Add<Button>(name);
    }

    // What the main menu scene holds for these jobs: the loader with its background music, the
    // buttons' holder and the sliding panels.
    static SceneLoadFunctions Loader()
    {
        GameObject music = Make("Music", typeof(AudioSource));
        SceneLoadFunctions loader = Add<SceneLoadFunctions>("SceneLoad");
        loader.title = TRANSLATABLE_TERMS.Exit;
        loader.background = music.AddComponent<FadeVolumeAudio>();
        return loader;
    }

    static MainMenuButtons Buttons()
    {
        MainMenuButtons b = Add<MainMenuButtons>("Buttons");
        b.configButton = NewButton("Config"); b.googleButton = NewButton("Google");
        b.rewardVideoButton = NewButton("Video"); b.shareButton = NewButton("Share");
        b.exitButton = NewButton("Exit"); b.messageButton = NewButton("Message");
        b.rankingButton = NewButton("Ranking"); b.achievmentButton = NewButton("Achievement");
        b.playButton = NewButton("Play"); b.storeButton = NewButton("Store");
        b.tutorialButton = NewButton("Tutorial");
        return b;
    }

    static MenuFade Fade(string name)
    {
        MenuFade f = Add<MenuFade>(name);
        // Empty image and text lists leave the fade nothing to tint.
        f.images = new Image[0];
        f.texts = new Text[0];
        return f;
    }

    static TransitionMenu Transition()
    {
        TransitionMenu t = Add<TransitionMenu>("Transition");
        // The offsets the slides must reach: settings at x 800, achievements at y 600.
        t.posXSettingMenu = 800;
        t.posYSettingMenu = 600;
        t.menus = Add<RectTransform>("Menus");
        t.fadeMainMenuClass = Fade("MainPanel");
        t.fadeAchievementMenu = Fade("AchievementPanel");
        t.saveButton = NewButton("Save");
        t.returnButton = NewButton("Return");
        return t;
    }

    static GameDialog OpenDialog()
    {
        // Single throws unless exactly one dialog exists, so each call also checks that only one
        // is open.
        return Object.FindObjectsOfType<GameDialog>().Single();
    }

    // ---------------------------------------------------------------- J6 main menu navigation

    [Fact]
    public void J6_PanelsSlideAndEscapeOnTheMainPanelAsksToQuit()
    {
        SGBD.getMetadata().setStoreTutorialDone(true);
        Loader();
        TransitionMenu t = Transition();
        Engine.Frame();

        // 40 frames finish the slide: the panels sit at x 800 and Save is usable. Sliding back
        // returns x to 0 and disables Save.
        t.TransitionToSettings();
        Engine.Frames(40);
        Assert.Equal(800f, t.menus.anchoredPosition3D.x);
        Assert.True(t.saveButton.interactable);

        t.TransitionToMainMenu();
        Engine.Frames(40);
        Assert.Equal(0f, t.menus.anchoredPosition3D.x);
        Assert.False(t.saveButton.interactable);

        // Escape on the main panel opens one dialog and quits nothing yet; its first button quits.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        GameDialog ask = OpenDialog();
        Assert.False(Engine.QuitCalled);
        ask.onClickButton1();
        Assert.True(Engine.QuitCalled);
        Assert.Empty(Engine.Exceptions);
    }

    // The settings screen's SyncronizedSettings with its widgets.
    static SyncronizedSettings SettingsWidgets()
    {
        SyncronizedSettings s = Add<SyncronizedSettings>("Sync");
        s.soundFX = Add<Slider>("FX"); s.soundBackground = Add<Slider>("Background");
        s.disableSound = Add<Toggle>("Mute"); s.automaticGraphics = Add<Toggle>("Automatic");
        s.antiAliasing = Add<Toggle>("AA"); s.textureQuality = Add<Slider>("Texture");
        s.shadowQuality = Add<Slider>("Shadow"); s.vibrate = Add<Toggle>("Vibrate");
        s.languageSelector = Add<LanguageSelectManager>("Languages");
        s.languageSelector.languageToggle = new[] { Add<Toggle>("English") };
        s.languageSelector.language = new[] { SystemLanguage.English };
        return s;
    }

    [Fact]
    public void EscapeInSettingsDiscardsEditsAndSlidesBack()
    {
        SGBD.getMetadata().setStoreTutorialDone(true);
        Loader();
        Add<SettingsController>("Settings");
        TransitionMenu t = Transition();
        t.syncSettings = SettingsWidgets();
        Engine.Frame();
        t.TransitionToSettings();
        Engine.Frames(40);

        // The slider is moved to 0.1 in settings; Escape restores 1, slides back to x 0 and opens
        // no quit dialog.
        t.syncSettings.soundFX.value = 0.1f;
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(40);

        Assert.Equal(1f, t.syncSettings.soundFX.value);
        Assert.Equal(0f, t.menus.anchoredPosition3D.x);
        Assert.Empty(Object.FindObjectsOfType<GameDialog>());
    }

    [Fact]
    public void AchievementPanelIsSwitchedOffOnlyWhenTheSlideBackEnds()
    {
        TransitionMenu t = Transition();
        Engine.Frame();
        // Slides up to y 600. On the way back the achievement panel stays on one frame in and goes
        // off only when the 40 frames are done.
        t.TransitionMainMenuToAchievementMenu();
        Engine.Frames(40);
        Assert.Equal(600f, t.menus.anchoredPosition3D.y);

        t.TransitionAchievementMenuToMainMenu();
        Engine.Frame();
        Assert.True(t.fadeAchievementMenu.gameObject.activeSelf);
        Engine.Frames(40);
        Assert.False(t.fadeAchievementMenu.gameObject.activeSelf);
        Assert.Equal(0f, t.menus.anchoredPosition3D.y);
    }

    [Fact]
    public void StoreButtonReturnsToMainMenuAndLoadsTheStore()
    {
        // Seeded with SELECT_MISSION, so the assert shows onClickStore set MAIN_MENU; TP_RETURN is
        // private and read by reflection.
        StoreMenuController.setTypeReturn(TypeStoreReturn.SELECT_MISSION);
        SceneLoadFunctions loader = Loader();
        MainMenuButtons buttons = Buttons();

        buttons.onClickStore();
        loader.loadSceneWithDialog(TagUtils.SceneIndexes.STORE_MENU);
        Engine.Frames(3);

        object back = typeof(StoreMenuController).GetField("TP_RETURN", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        Assert.Equal(TypeStoreReturn.MAIN_MENU, back);
        Assert.Equal(TagUtils.SceneIndexes.STORE_MENU, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void PlayGoesToMissionSelectOnceTheTutorialMissionIsDone()
    {
        SGBD.getMetadata().setHistoryGameTutorialDone(true);
        TransitionMenu t = Transition();
        Engine.Frame();

        // With the tutorial mission done Play loads mission_scene; without the flag, as in the
        // next test, it loads mission_loading.
        t.loadingSelectMission();
        Engine.Frames(3);

        Assert.Equal("mission_scene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayLoadsTheTutorialMissionWhileItIsNotDone()
    {
        TransitionMenu t = Transition();
        Engine.Frame();

        t.loadingSelectMission();
        Engine.Frames(3);

        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);
        // MISSION_LOAD_NAME is private static and must equal the name built for the Ingriville
        // tutorial in History mode.
        string mission = (string)typeof(LoadingMissionManager).GetField("MISSION_LOAD_NAME", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        Assert.Equal(MissionStatsLoader.getMissionName(MissionProperties.GameModeType.History, MissionProperties.GameMapType.Ingriville,
            MissionProperties.MissionTypes.INGRIVILLE_TUTORIAL), mission);
    }

    [Fact]
    public void AboutShowsTheTranslatedCredits()
    {
        // Portuguese replaces the base's English, so matching texts show they come from the
        // current translator; one frame is enough to fill them.
        TranslatorFactory.setTranslater(new PortugueseTranslator());
        AboutManager about = Add<AboutManager>("About");
        about.gameName = Add<Text>("Name"); about.gameVersion = Add<Text>("Version");
        about.gameDeveloper = Add<Text>("Developer"); about.gameUpdateDate = Add<Text>("Date");
        about.gameCredits = Add<Text>("Credits");
        Engine.Frame();

        Assert.Equal(new PortugueseTranslator().getTerm(TRANSLATABLE_TERMS.Game_Credits_Config), about.gameCredits.text);
        Assert.Equal(new PortugueseTranslator().getTerm(TRANSLATABLE_TERMS.Game_Version_Config), about.gameVersion.text);
    }

    // ---------------------------------------------------------------- J7 menu tutorial

    static PlayGamesInitializer TutorialPrefabs()
    {
        GameObject go = new GameObject("PlayGames");
        go.SetActive(false);   // only its tutorial prefabs are wanted: sign-in is J13's
        PlayGamesInitializer p = go.AddComponent<PlayGamesInitializer>();
        p.tutorialMainMenu = Resources.Load<GameObject>("menu/Guide_Main_Menu");
        p.tutorialPlayMainMenu = Resources.Load<GameObject>("menu/Guide_Play");
        p.tutorialStoreMainMenu = Resources.Load<GameObject>("menu/Guide_Store");
        // Awake does not run on an inactive object, so the static instance is set here.
        PlayGamesInitializer.instance = p;
        return p;
    }

    static GuidePositioner Guide(string name)
    {
        // SingleOrDefault gives null when no such guide exists and throws if there are two.
        return Object.FindObjectsOfType<GuidePositioner>().SingleOrDefault(g => g.name == name + "(Clone)");
    }

    [Fact]
    public void J7_TutorialIsOfferedAndItsStepsAdvanceToTheSavedFlag()
    {
        Loader();
        MainMenuButtons buttons = Buttons();
        TutorialPrefabs();

        // The action opens the offer dialog; its first button accepts and opens the main menu
        // guide.
        new TutorialGuideAction().doSomeThing();
        Engine.Frame();
        OpenDialog().onClickButton1();
        Engine.Frame();

        GuidePositioner guide = Guide("Guide_Main_Menu");
        // The first guide text shows with Store locked. clickNext moves to the Play hint, and
        // Escape closes the guide, opens Guide_Play and saves the main menu tutorial as done on
        // the device.
        Assert.Equal("Here you can see messages and notifications to the user. ", guide.dialogText.text);
        Assert.False(buttons.storeButton.interactable);
        guide.clickNext();
        Assert.Equal("Click here to start playing.", guide.dialogText.text);
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();

        Assert.Null(Guide("Guide_Main_Menu"));
        Assert.NotNull(Guide("Guide_Play"));
        Assert.True(Saved().getMainMenuTutorialDone());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void GuideSetsItsArrowAndLeavesOnlyItsButtonActive()
    {
        Loader();
        MainMenuButtons buttons = Buttons();
        // Instantiated straight from resources with no offer: the first step points left with the
        // dialog at (-300, 200), leaves only Play interactable and shows no loader dialog;
        // clickNext swaps to the bottom arrow.
        Object.Instantiate(Resources.Load<GameObject>("menu/Guide_Main_Menu"));
        Engine.Frame();

        GuidePositioner guide = Guide("Guide_Main_Menu");
        Assert.True(guide.leftOpt.activeSelf);
        Assert.False(guide.bottomOpt.activeSelf);
        Assert.Equal(new Vector2(-300, 200), guide.dialog.anchoredPosition);
        Assert.True(buttons.playButton.interactable);
        Assert.False(buttons.configButton.interactable);
        Assert.False(SceneLoadFunctions.existDialog);

        guide.clickNext();
        Assert.True(guide.bottomOpt.activeSelf);
        Assert.False(guide.leftOpt.activeSelf);
    }

    [Fact]
    public void DecliningTheTutorialMarksAllThreeDone()
    {
        TutorialPrefabs();
        new TutorialGuideAction().doSomeThing();
        Engine.Frame();

        // Button 2 declines: all three flags are saved as done and no guide opens.
        OpenDialog().onClickButton2();
        Engine.Frame();

        MetadataContainer saved = Saved();
        Assert.True(saved.getMainMenuTutorialDone());
        Assert.True(saved.getHistoryGameTutorialDone());
        Assert.True(saved.getStoreTutorialDone());
        Assert.Empty(Object.FindObjectsOfType<GuidePositioner>());
    }

    [Fact]
    public void YesOpensTheFirstTutorialNotDone()
    {
        Buttons();
        TutorialPrefabs();
        // With the main menu and history tutorials done, yes opens the store guide and nothing
        // else.
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        SGBD.getMetadata().setHistoryGameTutorialDone(true);

        new TutorialGuideAction().doSomeThing();
        Engine.Frame();
        OpenDialog().onClickButton1();
        Engine.Frame();

        Assert.NotNull(Guide("Guide_Store"));
        Assert.Single(Object.FindObjectsOfType<GuidePositioner>());
    }

    [Fact]
    public void TutorialAgainClearsTheFlagsAndStartsFromTheMainMenuGuide()
    {
        Buttons();
        PlayGamesInitializer p = TutorialPrefabs();
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        SGBD.getMetadata().setHistoryGameTutorialDone(true);
        SGBD.getMetadata().setStoreTutorialDone(true);

        // onClickTutorial offers again with all three done; yes clears every flag in memory and
        // starts over at the main menu guide.
        p.onClickTutorial();
        Engine.Frame();
        OpenDialog().onClickButton1();
        Engine.Frame();

        Assert.False(SGBD.getMetadata().getMainMenuTutorialDone());
        Assert.False(SGBD.getMetadata().getHistoryGameTutorialDone());
        Assert.False(SGBD.getMetadata().getStoreTutorialDone());
        Assert.NotNull(Guide("Guide_Main_Menu"));
    }

    // ---------------------------------------------------------------- J8 rate prompt

    static CheckShowRate RateCheck()
    {
        CheckShowRate check = Add<CheckShowRate>("Rate");
        // Due first after 60 s of play, then 300 s after a postponement; the metadata timestamp is
        // in milliseconds.
        check.initialTimeRate = 60;
        check.incTimeRate = 300;
        check.rateDialog = Resources.Load<GameObject>("menu/Rate_Dialog");
        return check;
    }

    static RateData SavedRate()
    {
        // The rate record sits under its own key inside the saved metadata.
        return (RateData)Saved().getSerializedData("galrora.Profile.rate.game");
    }

    [Fact]
    public void J8_RatePromptOpensWhenDueAndRateOpensTheStorePage()
    {
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        SGBD.getMetadata().timeStamp = 120000;   // 120 s of play, past the first due time of 60 s
        RateCheck();
        Engine.Frames(2);

        RateDialogManager dialog = Object.FindObjectOfType<RateDialogManager>();
        Assert.Equal("Rate", dialog.rateButtonText.text);
        // Rate turns the prompt off, opens the store page for the app's bundle identifier, shows a
        // notification dialog and closes the prompt.
        dialog.rateClick();
        Engine.Frame();

        Assert.False(SavedRate().getCanShow());
        Assert.Equal(new[] { "market://details?id=" + Application.bundleIdentifier }, Engine.OpenedURLs);
        Assert.Equal(DIALOG_TYPE.Notification, OpenDialog().whoIAM());
        Assert.Null(Object.FindObjectOfType<RateDialogManager>());
    }

    [Fact]
    public void NoPromptBeforeItIsDue()
    {
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        // 30 s is under the 60 s due time, so no prompt opens and the check destroys itself.
        SGBD.getMetadata().timeStamp = 30000;
        CheckShowRate check = RateCheck();
        Engine.Frames(2);

        Assert.Null(Object.FindObjectOfType<RateDialogManager>());
        Assert.True(check == null);
    }

    [Fact]
    public void NoPromptBeforeTheMenuTutorialIsDone()
    {
        // Due by time, but without the menu tutorial done nothing opens and canShowDialog stays
        // true.
        SGBD.getMetadata().timeStamp = 120000;
        RateCheck();
        Engine.Frames(2);

        Assert.Null(Object.FindObjectOfType<RateDialogManager>());
        Assert.True(CheckShowRate.canShowDialog);
    }

    [Fact]
    public void NotNowPostponesFromNow()
    {
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        SGBD.getMetadata().timeStamp = 120000;
        RateCheck();
        Engine.Frames(2);

        // Not now keeps the prompt on and postpones it to 120 + 300 = 420 s of play, counted from
        // now and not from 60.
        Object.FindObjectOfType<RateDialogManager>().notNowClick();

        RateData saved = SavedRate();
        Assert.True(saved.getCanShow());
        Assert.Equal(120f + 300f, saved.getTime());
        Assert.Empty(Engine.OpenedURLs);
    }

    [Fact]
    public void NeverTurnsThePromptOffForGood()
    {
        SGBD.getMetadata().setMainMenuTutorialDone(true);
        SGBD.getMetadata().timeStamp = 120000;
        RateCheck();
        Engine.Frames(2);
        Object.FindObjectOfType<RateDialogManager>().neverClick();
        Engine.Frame();

        // canShowDialog is static and is reset here for a new session; even at 10000 s of play the
        // saved Never keeps the prompt shut.
        CheckShowRate.canShowDialog = true;   // a later session
        SGBD.getMetadata().timeStamp = 10000000;
        RateCheck();
        Engine.Frames(2);

        Assert.False(SavedRate().getCanShow());
        Assert.Null(Object.FindObjectOfType<RateDialogManager>());
        Assert.Empty(Engine.OpenedURLs);
    }
}
