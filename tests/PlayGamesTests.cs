/*
 * Runs the Google Play Games sign-in, saved-game, leaderboard, achievement, dashboard and notice
 * flows. Outcomes are checked through a local saved-game client and Engine's recorded reports.
 * SplashSignIn sets up the splash state and starts PlayGamesAccess, while Restart clears statics
 * but keeps files and preferences. OtherDeviceSave serializes another device's save, which
 * TestPrepareConflictingCloudCopy places as the cloud copy before sign-in. Tests then compare
 * profile gold, settings language, the saved-game file, open dialogs, ReportedScores,
 * ReportedAchievements and the scene build index.
 */
using System;
using System.IO;
using System.Reflection;
using Config;
using GALRORAProfile;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// J13: Google Play Games through the stand-in.
public class PlayGamesTests : GameTest
{
    /// <summary>
    /// Returns the current translator's text for a term, to compare with what dialogs show.
    /// </summary>
    static string T(TRANSLATABLE_TERMS term) => TranslatorFactory.getTranslater().getTerm(term);

    /// <summary>
    /// Path of the saved-game file under dataPath in PlayGames/SavedGames, named SAVED_GAME_FILE
    /// plus the extension, for example ".bin".
    /// </summary>
    string SavedFile(string ext) => Path.Combine(dataPath, "PlayGames", "SavedGames", PlayGamesConfig.SAVED_GAME_FILE + ext);

    // What the splash holds when its sign-in starts (OBBLoaderHandler.onLoadSuccessfull): the
    // profile loader and a first run's Beretta.
    static void SplashSignIn()
    {
        Make("UserProfile", typeof(UserProfilerLoader));
        Fenvario.WeaponData.SAVE_WEAPON_DATA(new Fenvario.WeaponData(30, WEAPON_TYPE.Secundary, WEAPON_NAMES.Beretta), false);
        // getInstance starts the sign-in, and ten frames let it run and the splash move on.
        PlayGamesAccess.getInstance();
        Engine.Frames(10);
    }

    // The app closed and started again on this device: files and saved preferences stay.
    static void Restart()
    {
        Engine.Reset();
        // ResetGameStatics is non-public and static on GameTest, so it is invoked by reflection
        // with no target or arguments. The translator is set again after it.
        typeof(GameTest).GetMethod("ResetGameStatics", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        TranslatorFactory.setTranslater(new EnglishTranslator());
    }

    // Another device's save: a profile with this much gold and its own settings.
    static byte[] OtherDeviceSave(long gold)
    {
        MetadataContainer other = new MetadataContainer();
        UserProfile profile = new UserProfile();
        profile.initialize();
        profile.sumGold(gold);
        // Each record takes the key this device uses for its own record of that kind, so the two
        // saves line up. The settings carry Portuguese, so a kept local language can be told
        // apart.
        profile.setKey(SGBD.getKey(CATEGORY_KEYS.Profile, UserProfile.USER_PROFILE_KEY));
        other.updateSerializedData(profile);
        ConfigurationData settings = new ConfigurationData(SystemLanguage.Portuguese);
        settings.setKey(SGBD.getKey(CATEGORY_KEYS.Config, DataBaseKeys.SETTING_NAME_KEY));
        other.updateSerializedData(settings);
        Fenvario.WeaponData beretta = new Fenvario.WeaponData(30, WEAPON_TYPE.Secundary, WEAPON_NAMES.Beretta);
        beretta.setKey(SGBD.getKey(CATEGORY_KEYS.Weapon, WEAPON_NAMES.Beretta.ToString()));
        other.updateSerializedData(beretta);
        // The container is serialized to text and turned into bytes, the form the cloud copy is
        // handed over in.
        return UtilsClass.getByteArrayFromString(ExtensibleMarkupSerial.serialize(other, typeof(MetadataContainer)));
    }

    static GameDialog OpenDialog(DIALOG_TYPE type)
    {
        // FindObjectsOfType only returns active dialogs. The first whose whoIAM matches is
        // returned, or null if none does.
        foreach (GameDialog d in UnityEngine.Object.FindObjectsOfType<GameDialog>())
            if (d.whoIAM() == type) return d;
        return null;
    }

    static UserProfile Profile(long gold, long score, int kills)
    {
        // An initialized profile with the given totals and 30 s of play, to feed leaderboards and
        // achievements.
        UserProfile p = new UserProfile();
        p.initialize();
        p.sumGold(gold);
        p.sumScore(score);
        p.sumCountDeadZoobies(kills);
        p.sumTimePlayed(30f);
        return p;
    }

    [Fact]
    public void J13_SignInReadsTheCloudSaveKeepsLocalSettingsAndCommitsTheSave()
    {
        // Local settings are English, while the cloud copy carries 1234 gold and Portuguese
        // settings, dated 5 s apart.
        ConfigurationData.SAVE_DATA(new ConfigurationData(SystemLanguage.English));
        LocalSavedGameClient.TestPrepareConflictingCloudCopy(PlayGamesConfig.SAVED_GAME_FILE, OtherDeviceSave(1234), TimeSpan.FromSeconds(5));

        SplashSignIn();

        Assert.Empty(Engine.Exceptions);
        Assert.True(PlayGamesAccess.getInstance().getSign());
        // The cloud gold is taken but the language stays English. The saved-game file equals the
        // metadata string in PlayerPrefs, so the save was written back.
        Assert.Equal(1234L, UserProfile.recoveryIndexedData().getGold());
        Assert.Equal(SystemLanguage.English, ConfigurationData.RECOVERY_DATA().getLanguage());
        Assert.Equal(PlayerPrefs.GetString("galrora.MetaData.meta.data"), UtilsClass.getStringFromByteArray(File.ReadAllBytes(SavedFile(".bin"))));
        Assert.Equal(6, Engine.ReportedScores.Count);   // the leaderboards, once each
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ACloudCopyThatDiffersOpensTheConflictDialogAndTheChosenCopyIsKept()
    {
        SplashSignIn();   // this device's save is committed
        Restart();
        // With a 3 h gap, against the 5 s of the test above, the conflict dialog opens and the
        // splash stays at build index 0.
        LocalSavedGameClient.TestPrepareConflictingCloudCopy(PlayGamesConfig.SAVED_GAME_FILE, OtherDeviceSave(4321), TimeSpan.FromHours(3));

        SplashSignIn();
        ConflictDialog dialog = UnityEngine.Object.FindObjectOfType<ConflictDialog>();
        Assert.NotNull(dialog);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);   // the splash waits for the answer
        Toggle keepLocal = dialog.transform.Find("LocalCheck").GetComponent<Toggle>();
        // Turning the local toggle off before clickOk picks the cloud copy, whose 4321 gold then
        // loads and the splash moves on.
        keepLocal.isOn = false;
        dialog.clickOk(keepLocal);
        Engine.Frames(10);

        Assert.Empty(Engine.Exceptions);
        Assert.Null(UnityEngine.Object.FindObjectOfType<ConflictDialog>());
        Assert.Equal(4321L, UserProfile.recoveryIndexedData().getGold());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void WithoutAutomaticOrRememberedLoginNoSignInIsTried()
    {
        // With automatic login off there is no sign-in and no saved-game file, yet the splash
        // still reaches build index 1.
        SGBD.getMetadata().automaticLoggin = false;

        SplashSignIn();

        Assert.False(PlayGamesAccess.getInstance().getSign());
        Assert.False(File.Exists(SavedFile(".bin")));
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LeaderboardButtonAsksToSignInWhenSignedOut()
    {
        SGBD.getMetadata().automaticLoggin = false;
        SplashSignIn();
        GameObject menu = new GameObject("PlayGames");
        menu.SetActive(false);   // its Start (services, tutorial) is the main menu's, not this test's
        PlayGamesInitializer buttons = menu.AddComponent<PlayGamesInitializer>();

        // Signed out, the leaderboard button opens a Confirmation asking to connect. Button 2
        // declines, which closes it with no sign-in.
        buttons.showLeaderBoard();
        Engine.Frame();
        GameDialog ask = OpenDialog(DIALOG_TYPE.Confirmation);
        Assert.Equal(T(TRANSLATABLE_TERMS.You_must_be_connected_on_google_account), ask.dialogText.text);
        ask.onClickButton2();
        Engine.Frame();

        Assert.Null(OpenDialog(DIALOG_TYPE.Confirmation));
        Assert.False(PlayGamesAccess.getInstance().getSign());
    }

    [Fact]
    public void BadgeOpensTheDashboardWhichShowsThePlayerAndSignsOutAfterConfirmation()
    {
        SplashSignIn();
        // The badge gets its online and offline texts and the dashboard prefab before onClick
        // opens it, and existDialog then marks a dialog as open.
        PlayGamesDashBoard badge = Make("Badge").AddComponent<PlayGamesDashBoard>();
        badge.online = Make("Online").AddComponent<Text>();
        badge.offline = Make("Offline").AddComponent<Text>();
        badge.dashBoard = Resources.Load<GameObject>("menu/PlayGames_DashBoard");
        badge.onClick();
        Engine.Frame();
        PlayGamesDashBoardDialog dash = UnityEngine.Object.FindObjectOfType<PlayGamesDashBoardDialog>();
        Assert.Equal(PlayGamesAccess.getInstance().getUserName(), dash.userName.text);
        Assert.NotEqual("", dash.userName.text);
        Assert.True(SceneLoadFunctions.existDialog);

        dash.onClickAchievement();   // the platform's own UI, not the "not accessible" notice
        Engine.Frames(600);          // no avatar from the stand-in: the problem image after 10 s
        Assert.Null(OpenDialog(DIALOG_TYPE.Notification));
        Assert.True(dash.loadAvatarImageProblem.gameObject.activeSelf);
        Assert.True(dash.loadAvatarImage == null);

        // The first log-off is declined with button 2, and the player stays signed in. The second
        // is confirmed with button 1: it signs out, clears the logged flag, destroys the dashboard
        // and resets existDialog.
        dash.onClickLogOff();
        Engine.Frame();
        OpenDialog(DIALOG_TYPE.Confirmation).onClickButton2();
        Engine.Frame();
        Assert.True(PlayGamesAccess.getInstance().getSign());
        dash.onClickLogOff();
        Engine.Frame();
        OpenDialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frame();

        Assert.False(PlayGamesAccess.getInstance().getSign());
        Assert.False(SGBD.getMetadata().getLogged());
        Assert.True(dash == null);
        Assert.False(SceneLoadFunctions.existDialog);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LeaderboardsSkipUnchangedValues()
    {
        SplashSignIn();
        // Reports from sign-in are cleared so only the updates below are counted.
        Engine.ReportedScores.Clear();
        UserProfile profile = Profile(100, 2000, 3);

        // The first update reports six values, and the same profile again reports none. Changing
        // gold from 100 to 60 reports only that one, the seventh, with value 60.
        LeaderBoardGames.getInstance().updateLeaderBoard(profile);
        Assert.Equal(6, Engine.ReportedScores.Count);
        LeaderBoardGames.getInstance().updateLeaderBoard(profile);
        Assert.Equal(6, Engine.ReportedScores.Count);
        profile.sumGoldWithoutAccumulate(-40);
        LeaderBoardGames.getInstance().updateLeaderBoard(profile);

        Assert.Equal(7, Engine.ReportedScores.Count);
        Assert.Equal(60L, Engine.ReportedScores[6].Value);
    }

    [Fact]
    public void EachGoogleAchievementIsReportedOnceAtItsThresholdAndRemembered()
    {
        SplashSignIn();
        Engine.ReportedAchievements.Clear();
        UserProfile profile = Profile(1000, 1500, 1);   // first kill, 1000 gold, 1500 score

        // These totals report three achievements. After saving, the unlocked list sits in the
        // metadata with a count of 3.
        AchievementsGames.getInstance().updateLeaderBoard(profile);
        Engine.Frame();
        Assert.Equal(3, Engine.ReportedAchievements.Count);
        SGBD.saveData();
        Assert.Contains(SGBD.getKey(CATEGORY_KEYS.Google, DataBaseKeys.GOOGLE_ACHIEVEMENTS_UNLOCKED), PlayerPrefs.GetString("galrora.MetaData.meta.data"));
        Assert.Equal(3, GoogleAchievement.GoogleAchievementUnlock.recoveryData().getCountAchievements());

        Engine.ReportedAchievements.Clear();
        profile.sumCountDeadZoobies(99);   // 100 kills: the hunter one only
        AchievementsGames.getInstance().updateLeaderBoard(profile);
        Engine.Frame();

        // Only one new key is reported; the three already unlocked are not sent again.
        Assert.Equal(new[] { "CgkIgPmyuNMWEAIQEQ" }, new System.Collections.Generic.List<string>(Engine.ReportedAchievements.Keys).ToArray());
    }

    [Fact]
    public void QueuedNoticesWaitUntilNoDialogIsOpen()
    {
        SGBD.getMetadata().setStoreTutorialDone(true);
        Make("Notices", typeof(DialogSavedGameHandler));
        DialogSavedGameHandler.addDialogToShow(TRANSLATABLE_TERMS.Dialog_conflict_has_been_canceled);
        // While existDialog is true, the queued notice stays unshown for 100 frames. Once it is
        // false, the notice opens within 80 frames with the translated text.
        SceneLoadFunctions.existDialog = true;

        Engine.Frames(100);   // 2 s
        Assert.Null(OpenDialog(DIALOG_TYPE.Notification));

        SceneLoadFunctions.existDialog = false;
        Engine.Frames(80);
        Assert.Equal(T(TRANSLATABLE_TERMS.Dialog_conflict_has_been_canceled), OpenDialog(DIALOG_TYPE.Notification).dialogText.text);
    }
}
