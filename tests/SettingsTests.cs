/*
 * Exercises the settings path from UI widgets to stored configuration and on to the engine.
 * SettingsScreen builds a SettingsController, a LanguageSelectManager and a SyncronizedSettings
 * wired to sliders and toggles, then runs one frame so they start. Tests move the widgets and call
 * the change or save methods. They then read back the ConfigurationData stored in the saved
 * metadata, or the QualitySettings, Screen and AudioSource values that result. Further cases cover
 * automatic quality chosen from system info, cancel and reset restoring the last saved values,
 * language switching, pause effects on sound, and the sub-menu tabs.
 */
using Config;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : GameTest
{

    /// <summary>
    /// A maximum above 1 makes the slider snap to whole numbers, so the quality sliders hold enum
    /// values from 0 to max while the volume sliders, with a maximum of 1, stay continuous.
    /// </summary>
    static Slider NewSlider(string name, float max)
    {
        Slider s = Make(name, typeof(Slider)).GetComponent<Slider>();
        s.maxValue = max;
        s.wholeNumbers = max > 1;
        return s;
    }

    static Toggle NewToggle(string name)
    {
        return Make(name, typeof(Toggle)).GetComponent<Toggle>();
    }

    // The settings screen of the main menu: the controller that holds the data and the widgets
    // SyncronizedSettings mirrors it into (languages English and Portuguese).
    static SyncronizedSettings SettingsScreen()
    {
        Make("Settings", typeof(SettingsController));
        LanguageSelectManager languages = Make("Languages", typeof(LanguageSelectManager)).GetComponent<LanguageSelectManager>();
        languages.languageToggle = new[] { NewToggle("English"), NewToggle("Portuguese") };
        languages.language = new[] { SystemLanguage.English, SystemLanguage.Portuguese };
        SyncronizedSettings s = Make("Sync", typeof(SyncronizedSettings)).GetComponent<SyncronizedSettings>();
        s.soundFX = NewSlider("FX", 1);
        s.soundBackground = NewSlider("Background", 1);
        s.disableSound = NewToggle("Mute");
        s.automaticGraphics = NewToggle("Automatic");
        s.antiAliasing = NewToggle("AA");
        s.textureQuality = NewSlider("Texture", 2);
        s.shadowQuality = NewSlider("Shadow", 3);
        s.languageSelector = languages;
        s.vibrate = NewToggle("Vibrate");
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_WIDTH = Screen.currentResolution.width;   // as the splash does
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_HEIGHT = Screen.currentResolution.height;
        // One frame lets the new components start before the caller changes any widget.
        Engine.Frame();
        return s;
    }

    static ConfigurationData StoredConfig()
    {
        MetadataContainer saved = Saved();
        // The configuration sits in the saved metadata under this key and comes back as an object,
        // which is cast to ConfigurationData.
        return (ConfigurationData)saved.getSerializedData("galrora.Config.config_data");
    }

    static string QualityName()
    {
        // Name of the active quality level; the tests compare it with shadow quality names such as
        // Low and Disable.
        return QualitySettings.names[QualitySettings.GetQualityLevel()];
    }

    [Fact]
    public void J5_SettingsScreenSavesTheConfigurationAndAppliesIt()
    {
        SyncronizedSettings s = SettingsScreen();

        s.soundFX.value = 0.25f;
        s.automaticGraphics.isOn = false;
        // Quality sliders hold enum values, so the enum cast to int selects that level on the
        // slider.
        s.shadowQuality.value = (int)SHADOW_QUALITY.Low;
        s.textureQuality.value = (int)TEXTURE_QUALITY.High;
        s.saveDataSettings();

        ConfigurationData stored = StoredConfig();
        Assert.Equal(0.25f, stored.getSoundFX());
        Assert.False(stored.isAutomaticGraphics());
        Assert.Equal(SHADOW_QUALITY.Low, stored.getShadowQuality());
        // With automatic graphics off, the chosen shadow quality becomes the active quality level,
        // and High texture quality gives a master texture limit of 0, which means full-size
        // textures.
        Assert.Equal("Low", QualityName());
        Assert.Equal(0, QualitySettings.masterTextureLimit);
        Assert.Empty(Engine.Exceptions);
    }

    [Theory]
    [InlineData(4, 2048, 512, true, true, TEXTURE_QUALITY.High, SHADOW_QUALITY.Medium)]      // 8+4+3+5+6 = 26
    [InlineData(2, 1024, 256, true, true, TEXTURE_QUALITY.Medium, SHADOW_QUALITY.Low)]      // 4+4+3+5+3 = 19
    [InlineData(2, 1024, 128, false, false, TEXTURE_QUALITY.Low, SHADOW_QUALITY.Low)]       // 4+2+3 = 9
    [InlineData(1, 512, 128, false, false, TEXTURE_QUALITY.Low, SHADOW_QUALITY.Disable)]    // 2+1 = 3
    public void AutomaticQualityIsPickedFromSystemInfo(int cpus, int memory, int graphicsMemory, bool multiThreaded,
        bool shadows, TEXTURE_QUALITY texture, SHADOW_QUALITY shadow)
    {
        Engine.SetSystemInfo(cpus, memory, graphicsMemory, multiThreaded, shadows);

        // RECOVERY_DATA must fill in automatic graphics from the system info set just above, with
        // antialiasing 0 in every row.
        ConfigurationData data = ConfigurationData.RECOVERY_DATA();

        Assert.True(data.isAutomaticGraphics());
        Assert.Equal(texture, data.getTextureQuality());
        Assert.Equal(shadow, data.getShadowQuality());
        Assert.Equal(0, data.getAntiAliasing());
    }

    [Fact]
    public void SavingSettingsLeavesTheCloudCopyAlone()
    {
        SyncronizedSettings s = SettingsScreen();
        long stamp = SGBD.getMetadata().timeStamp;

        s.saveDataSettings();

        Assert.NotNull(StoredConfig());
        Assert.Equal(stamp, SGBD.getMetadata().timeStamp);   // a cloud save moves the time stamp on
        // Saving the settings leaves no pending changes either, so a later SGBD.saveData has
        // nothing to write.
        Assert.False(SGBD.getMetadata().getHasChanges());
    }

    [Fact]
    public void RoundOptionsCancelDiscardsThePreview()
    {
        Make("Settings", typeof(SettingsController));
        GameObject panel = new GameObject("Options");
        // The panel starts inactive so the options component can be wired to its widgets before it
        // wakes up.
        panel.SetActive(false);
        SyncronizedGameSceneOpts o = panel.AddComponent<SyncronizedGameSceneOpts>();
        o.soundFX = NewSlider("FX", 1);
        o.soundBackground = NewSlider("Background", 1);
        o.disableSound = NewToggle("Mute");
        o.vibrate = NewToggle("Vibrate");
        panel.SetActive(true);
        Engine.Frame();
        o.soundFX.value = 0.45f;
        // 0.45 becomes the saved value that Cancel must return to.
        o.saveDataSettings();

        o.soundFX.value = 0.05f;
        o.changeValueFX();
        // changeValueFX applies the 0.05 preview to the live settings; resetValuesElements must
        // then restore both the slider and the controller's data to 0.45.
        o.resetValuesElements();                            // Cancel

        Assert.Equal(0.45f, o.soundFX.value);
        Assert.Equal(0.45f, SettingsController.instance.getSettingsData().getSoundFX());
    }

    [Fact]
    public void ResetDiscardsUnsavedEdits()
    {
        SyncronizedSettings s = SettingsScreen();
        s.soundBackground.value = 0.5f;
        s.saveDataSettings();

        s.soundBackground.value = 0.1f;
        s.changeValueBackground();
        s.disableSound.isOn = true;
        // Reset undoes both the previewed background volume and the unsaved mute toggle, returning
        // to the 0.5 that was saved.
        s.resetValuesElements();

        Assert.Equal(0.5f, s.soundBackground.value);
        Assert.False(s.disableSound.isOn);
        Assert.Equal(0.5f, SettingsController.instance.getSettingsData().getSoundBackground());
    }

    [Fact]
    public void LanguageChangeSwitchesTranslatorAndReloadsMainMenu()
    {
        SyncronizedSettings s = SettingsScreen();

        s.languageSelector.languageToggle[1].isOn = true;
        // Both the toggle and selectLanguage(1) are set before saving; the two frames after saving
        // let the scene with build index 1 load.
        s.languageSelector.selectLanguage(1);
        s.saveDataSettings();
        Engine.Frames(2);

        Assert.IsType<PortugueseTranslator>(TranslatorFactory.getTranslater());
        Assert.Equal(SystemLanguage.Portuguese, StoredConfig().getLanguage());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void GraphicsApplyCapsTheWidthAndScalesLowTextures()
    {
        // Manual graphics with shadows disabled, Low textures and antialiasing setting 1, applied
        // to a 3840x2160 maximum screen.
        ConfigurationData data = new ConfigurationData(SystemLanguage.English);
        data.setAutomaticGraphics(false);
        data.setShadowQuality(SHADOW_QUALITY.Disable);
        data.setTextureQuality(TEXTURE_QUALITY.Low);
        data.setAntiAliasing(1);
        ConfigurationData.SAVE_DATA(data);
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_WIDTH = 3840;
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_HEIGHT = 2160;

        GRAPHICS_SETTINGS_CHANGE.APPLY_GRAPHICS_SETTINGS();

        Assert.Equal("Disable", QualityName());
        // Antialiasing setting 1 comes out as 2 samples in QualitySettings.
        Assert.Equal(2, QualitySettings.antiAliasing);
        // Low texture quality sets a master texture limit of 1, which means half-size textures.
        Assert.Equal(1, QualitySettings.masterTextureLimit);
        // The resolution is scaled down: 3840x2160 comes out as 1536x864, 0.4 of each side with
        // the same 16:9 ratio.
        Assert.Equal(1536, Screen.width);
        Assert.Equal(864, Screen.height);
    }

    /// <summary>
    /// Makes an AudioSource with a base volume and adds the given ApplyVolumeSound type for the
    /// chosen channel; the cast requires apply to be ApplyVolumeSound or derive from it.
    /// </summary>
    static AudioSource Sound(SOUND_TYPE type, float volume, System.Type apply)
    {
        GameObject go = new GameObject("Sound", typeof(AudioSource));
        go.GetComponent<AudioSource>().volume = volume;
        ((ApplyVolumeSound)go.AddComponent(apply)).soundType = type;
        return go.GetComponent<AudioSource>();
    }

    [Fact]
    public void VolumeIsBaseTimesChannelSettingAndZeroWhenMuted()
    {
        SyncronizedSettings s = SettingsScreen();
        AudioSource fx = Sound(SOUND_TYPE.FX, 0.8f, typeof(ApplyVolumeSound));
        AudioSource music = Sound(SOUND_TYPE.Background, 0.5f, typeof(ApplyVolumeSound));

        s.soundFX.value = 0.5f;
        s.changeValueFX();
        s.soundBackground.value = 0.2f;
        s.changeValueBackground();
        Engine.Frame();
        // Applied volume is base times channel setting: 0.8 x 0.5 = 0.4 for FX and 0.5 x 0.2 = 0.1
        // for background, compared to four decimals.
        Assert.Equal(0.4f, fx.volume, 4);
        Assert.Equal(0.1f, music.volume, 4);

        s.disableSound.isOn = true;
        // Muting sets both channels to 0 whatever their sliders hold.
        s.changeValueDisable();
        Engine.Frame();
        Assert.Equal(0f, fx.volume);
        Assert.Equal(0f, music.volume);
    }

    [Fact]
    public void PitchStopsWhileTheSceneIsPausedUnlessTheSoundIgnoresPause()
    {
        SettingsScreen();
        GameObject scene = new GameObject("Scene");
        scene.SetActive(false);   // only its pause state is wanted here
        // The static instance is assigned by hand because the object stays inactive.
        SceneController.instance = scene.AddComponent<SceneController>();
        AudioSource paused = Sound(SOUND_TYPE.FX, 1f, typeof(ApplyVolumeSound));
        AudioSource kept = Sound(SOUND_TYPE.FX, 1f, typeof(ApplyVolumeSoundNoPaused));

        // Pausing without changing the time scale keeps frames running; ApplyVolumeSound drops the
        // pitch to 0, while ApplyVolumeSoundNoPaused keeps it at 1.
        SceneController.instance.pauseGameWithoutTimeScale();
        Engine.Frame();

        Assert.Equal(0f, paused.pitch);
        Assert.Equal(1f, kept.pitch);
    }

    [Fact]
    public void BackgroundMusicFadesOutWhilePausedAndBackIn()
    {
        SettingsScreen();
        GameObject scene = new GameObject("Scene");
        scene.SetActive(false);
        SceneController.instance = scene.AddComponent<SceneController>();
        GameObject go = new GameObject("Music", typeof(AudioSource));
        AudioSource music = go.GetComponent<AudioSource>();
        music.clip = AudioClip.Create("theme", 44100 * 60, 1, 44100, false);
        music.volume = 0.5f;
        ApplyVolumeSoundBackGroundWithFade apply = go.AddComponent<ApplyVolumeSoundBackGroundWithFade>();
        apply.soundType = SOUND_TYPE.Background;
        apply.hasEffects = true;
        // Two frames let the component start the music before the pause.
        Engine.Frames(2);
        Assert.True(music.isPlaying);

        SceneController.instance.pauseGameWithoutTimeScale();
        Engine.Frames(40);
        // After 40 paused frames the volume is partway between 0.5 and 0, so it fades gradually;
        // after 100 frames it is 0 and playback has stopped.
        Assert.InRange(music.volume, 0.01f, 0.49f);
        Engine.Frames(60);
        Assert.Equal(0f, music.volume);
        Assert.False(music.isPlaying);

        SceneController.instance.continueGame();
        // Resuming fades the volume back up to the 0.5 base and plays again.
        Engine.Frames(100);
        Assert.Equal(0.5f, music.volume, 4);
        Assert.True(music.isPlaying);
    }

    /// <summary>
    /// Builds a tab panel: an Image with a child Text, and a child Image tagged checkmark named
    /// with the Check suffix.
    /// </summary>
    static PanelController Panel(string name)
    {
        GameObject go = new GameObject(name, typeof(Image));
        GameObject label = new GameObject(name + "Text", typeof(Text));
        label.transform.SetParent(go.transform);
        GameObject check = new GameObject(name + "Check", typeof(Image));
        check.tag = "checkmark";
        check.transform.SetParent(go.transform);
        return go.AddComponent<PanelController>();
    }

    [Fact]
    public void SubMenuShowsOnlyTheChosenTab()
    {
        SubMenuSelect menu = Make("SubMenu", typeof(SubMenuSelect)).GetComponent<SubMenuSelect>();
        menu.selectedColor = Color.white;
        menu.deselectedColor = Color.gray;
        menu.soundImg = Make("SoundTab", typeof(Image)).GetComponent<Image>();
        menu.graphicsImg = Make("GraphicsTab", typeof(Image)).GetComponent<Image>();
        menu.controlsImg = Make("ControlsTab", typeof(Image)).GetComponent<Image>();
        menu.aboutImg = Make("AboutTab", typeof(Image)).GetComponent<Image>();
        menu.soundPanel = Panel("Sound");
        menu.graphicsPanel = Panel("Graphics");
        menu.controlsPanel = Panel("Controls");
        menu.aboutPanel = Panel("About");
        Engine.Frame();
        Assert.True(menu.soundPanel.GetComponent<Image>().enabled);

        menu.selectGraphics();

        Assert.Equal(Color.white, menu.graphicsImg.color);
        Assert.Equal(Color.gray, menu.soundImg.color);
        Assert.True(menu.graphicsPanel.GetComponentInChildren<Text>().enabled);
        Assert.False(menu.soundPanel.GetComponent<Image>().enabled);
        Assert.False(menu.soundPanel.GetComponentInChildren<Text>().enabled);
        Image soundCheck = menu.soundPanel.transform.Find("SoundCheck").GetComponent<Image>();
        Assert.True(soundCheck.enabled);
        // A hidden tab disables its panel Image and Text but keeps the checkmark Image enabled
        // with zero alpha.
        Assert.Equal(0f, soundCheck.color.a);
    }
}
