/*
 * Binds the settings screen's sliders, toggles and language selector to a ConfigurationData object
 * obtained from SettingsController. loadData and resetValuesElements push the data into the
 * controls. saveDataSettings reads the controls back, saves, reapplies graphics and translation,
 * and reloads the main menu through a loading dialog when the language changed. The sound change
 * handlers write single values into the held data and call changedValueTest without saving.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Config;


public class SyncronizedSettings : MonoBehaviour {

    public static SyncronizedSettings instance = null;
    public Slider soundFX;
    public Slider soundBackground;
    public Toggle disableSound;
    public Toggle automaticGraphics;
    public Toggle antiAliasing;
    public Slider textureQuality;
    public Slider shadowQuality;
    public LanguageSelectManager languageSelector;
    public Toggle vibrate;

    /// <summary>
    /// Held between load and save; the change handlers write into it directly, so unsaved sound
    /// edits stay here until a save or reset.
    /// </summary>
    private Config.ConfigurationData data;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        loadData();
	}	

    public void loadData()
    {
        this.data = SettingsController.instance.getSettingsData();
        setValuesToElements(this.data);
    }

    private void setValuesToElements(ConfigurationData data)
    {
        soundFX.value = data.getSoundFX();        
        soundBackground.value = data.getSoundBackground();        
        disableSound.isOn = data.isDisableSound();
        automaticGraphics.isOn = data.isAutomaticGraphics();
        // Quality enums become slider positions by their underlying integer, so a texture quality
        // whose value is 2 puts the slider at 2.
        textureQuality.value = (int)data.getTextureQuality();
        shadowQuality.value = (int)data.getShadowQuality();
        // Anti-aliasing is stored as a number; any nonzero value turns the toggle on, and saving
        // writes back 1 or 0.
        antiAliasing.isOn = Convert.ToBoolean(data.getAntiAliasing());
        vibrate.isOn = data.isVibrate();
        this.languageSelector.setLanguage(data.getLanguage());
        // Runs after the values are set so the controls' interactivity matches the loaded toggles.
        checkAG();
        checkDisableSound();
    }

    private void setValuesToData(ref ConfigurationData data)
    {
        data.setDisableSound(disableSound.isOn);
        data.setSoundFX(soundFX.value);
        data.setSoundBackground(soundBackground.value);
        data.setAutomaticGraphics(automaticGraphics.isOn);        
        // With automatic graphics on, the stored texture, shadow and anti-aliasing values stay
        // unchanged, whatever the disabled controls show.
        if (!data.isAutomaticGraphics())
        {
            data.setTextureQuality((Config.TEXTURE_QUALITY)(int)textureQuality.value);
            data.setShadowQuality((Config.SHADOW_QUALITY)(int)shadowQuality.value);
            data.setAntiAliasing(Convert.ToByte(antiAliasing.isOn));
        }
        data.setVibrate(vibrate.isOn);
        data.setLanguage(languageSelector.getLanguage());
    }   

    public void checkAG()
    {
        if (automaticGraphics.isOn)
        {
            this.textureQuality.interactable = false;
            this.shadowQuality.interactable = false;
            this.antiAliasing.interactable = false;
        }
        else
        {
            this.textureQuality.interactable = true;
            this.shadowQuality.interactable = true;
            this.antiAliasing.interactable = true;
        }        
    }

    public void checkDisableSound()
    {
        if (disableSound.isOn)
        {
            this.soundFX.interactable = false;
            this.soundBackground.interactable = false;            
        }
        else
        {
            this.soundFX.interactable = true;
            this.soundBackground.interactable = true;
        }
    }

    public void saveDataSettings()
    {
        // Captured before the controls overwrite data so a language change can be detected
        // afterwards.
        SystemLanguage previewsLanguage = data.getLanguage();
        this.setValuesToData(ref this.data);
        SettingsController.instance.saveData(this.data);
        // Pushes the saved data back into the controls, so graphics controls not written under
        // automatic mode return to the stored values.
        this.setValuesToElements(this.data);
        GRAPHICS_SETTINGS_CHANGE.APPLY_GRAPHICS_SETTINGS();
        TranslatorFactory.setTranslater(TranslatorFactory.getLanguageITranslator(data.getLanguage()));
        SettingsController.instance.changedValue();        
        if (data.getLanguage() != previewsLanguage)
        {            
            // A different language opens the loading dialog for the main menu scene index.
            DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.MAIN_MENU);
        }
    }

    public void resetValuesElements()
    {
        // Replaces the held data with what resetData returns and refreshes the controls; this
        // method does not call saveData.
        this.data = SettingsController.instance.resetData();
        this.setValuesToElements(this.data);
        SettingsController.instance.changedValue();
    }

    /// <summary>
    /// Slider callback that writes only the FX volume into the held data and then calls
    /// changedValueTest; saving is left to saveDataSettings.
    /// </summary>
    public void changeValueFX()
    {
        data.setSoundFX(soundFX.value);
        SettingsController.instance.changedValueTest();
    }

    public void changeValueBackground()
    {
        data.setSoundBackground(soundBackground.value);
        SettingsController.instance.changedValueTest();
    }

    public void changeValueDisable()
    {
        data.setDisableSound(disableSound.isOn);
        SettingsController.instance.changedValueTest();
    }
}
