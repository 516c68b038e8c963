/*
 * These tests build the splash scene's objects, run 450 frames, and then read sign-in, starting
 * weapons, gold, the active scene and any open dialog. Splash can write an expansion file under
 * dataPath before any object exists. Without that file, the boot asks whether to download it
 * instead of loading the main menu. The OBB handler is created inactive and is switched on only by
 * OBBLoaderHandler.
 */
using System.IO;
using Fenvario;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// J1: the splash scene's objects, as its scene file holds them, run frame by frame.
public class BootTests : GameTest
{
    OBBLoaderHandler Splash(bool expansionPresent)
    {
        if (expansionPresent)
        {
            Directory.CreateDirectory(Path.Combine(dataPath, "obb"));
            // The file holds one byte, and the tests check only what follows from its being
            // present.
            File.WriteAllBytes(Path.Combine(dataPath, "obb", "main.1.game.obb"), new byte[1]);
        }
        GameObject obbHandler = Make("OBBHandler", typeof(DownloadController));
        obbHandler.SetActive(false);
        Make("UserProfile", typeof(UserProfilerLoader));
        Make("Language", typeof(LanguageDetected));
        Make("DialogSavedGame", typeof(DialogSavedGameHandler));
        OBBLoaderHandler loader = Make("OBBLoader").AddComponent<OBBLoaderHandler>();
        loader.obbHandler = obbHandler;
        Engine.Frames(450);   // the loader waits timeToLoadOBB (8 s) before switching the downloader on
        return loader;
    }

    static GameDialog OpenDialog(DIALOG_TYPE type)
    {
        foreach (GameDialog d in Object.FindObjectsOfType<GameDialog>())
            if (d.whoIAM() == type) return d;
        return null;
    }

    [Fact]
    public void J1_BootFromSplashSignsInGivesStartingWeaponsAndLoadsMainMenu()
    {
        Splash(true);

        Assert.Empty(Engine.Exceptions);
        Assert.True(PlayGamesAccess.getInstance().getSign());
        Assert.True(WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Beretta).isEquippedWeapon());
        Assert.True(WeaponData.HAS_WEAPON_DATA(WEAPON_NAMES.Faca));
        Assert.Equal(500L, GALRORAProfile.UserProfile.recoveryIndexedData().getGold());
        // Build index 1 is the scene the boot loads after the splash at index 0.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void WithoutExpansionNoQuits()
    {
        Splash(false);
        GameDialog ask = OpenDialog(DIALOG_TYPE.Confirmation);
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_Need_Download_Message), ask.dialogText.text);

        // Button 2 answers No, which quits and closes the question.
        ask.onClickButton2();

        Assert.True(Engine.QuitCalled);
        Assert.Null(OpenDialog(DIALOG_TYPE.Confirmation));
    }

    [Fact]
    public void WithoutExpansionYesDownloadsAndTheRefusedLicenceShowsTheError()
    {
        Splash(false);

        // Button 1 answers Yes. The game does not quit, and a failed licence check shows the load
        // error while the splash stays at index 0.
        OpenDialog(DIALOG_TYPE.Confirmation).onClickButton1();
        Engine.Frames(3);

        Assert.False(Engine.QuitCalled);
        GameDialog error = OpenDialog(DIALOG_TYPE.Notification);
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.An_problem_ocurred_load_obb), error.dialogText.text);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}
