/*
 * Binds the sound and vibration controls of an in-game settings panel to the shared
 * Config.ConfigurationData held by SettingsController. The controls are loaded from that data on
 * Start. The slider and toggle handlers write single values into the live data and call
 * changedValueTest. saveDataSettings copies every control into the data, saves it, reloads the
 * controls, applies the graphics settings, and calls changedValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class SyncronizedGameSceneOpts : MonoBehaviour
{

	public Slider soundFX;
	public Slider soundBackground;
	public Toggle disableSound;
	public Toggle vibrate;
	// Use this for initialization
	void Start ()
	{
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();
		setValuesToElements(data);
	}

	private void setValuesToElements(Config.ConfigurationData data){
		soundFX.value = data.getSoundFX ();
		soundBackground.value = data.getSoundBackground ();
		disableSound.isOn = data.isDisableSound ();
		vibrate.isOn = data.isVibrate ();

		// Runs after the toggle is set, so the sliders' interactable state always matches the
		// loaded value.
		checkDisableSound ();
	}

	private void setValuesToData(ref Config.ConfigurationData data){
		data.setDisableSound (disableSound.isOn);
		data.setSoundFX (soundFX.value);
		data.setSoundBackground (soundBackground.value);
		data.setVibrate (vibrate.isOn);
	}

	public void checkDisableSound(){
		// Turning sound off locks both volume sliders, but their values stay unchanged.
		if (disableSound.isOn) {//deshabilitado
			soundFX.interactable = false;
			soundBackground.interactable = false;
		}else{//habilitado
			soundFX.interactable = true;
			soundBackground.interactable = true;
		}
	}

	public void saveDataSettings(){
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();
		setValuesToData (ref data);
		SettingsController.instance.saveData ();
		// Reloading after the save reapplies the slider lock for the saved toggle state.
		setValuesToElements (data);
		GRAPHICS_SETTINGS_CHANGE.APPLY_GRAPHICS_SETTINGS ();
		SettingsController.instance.changedValue ();
	}

	public void resetValuesElements(){
		// Discards unsaved edits in the controls and the data by reloading the saved settings.
		Config.ConfigurationData data = SettingsController.instance.resetData ();
		setValuesToElements (data);
		SettingsController.instance.changedValue ();
	}

	public void changeValueFX(){
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();
		data.setSoundFX (soundFX.value);
		SettingsController.instance.changedValueTest ();
	}
	
	public void changeValueBackground(){
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();
		data.setSoundBackground (soundBackground.value);
		SettingsController.instance.changedValueTest ();
	}

	public void changeValueDisable(){
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();
		data.setDisableSound(disableSound.isOn);
		SettingsController.instance.changedValueTest ();
	}

	public void saveData(){
		// Saves the current data directly through the static method, without refreshing the
		// controls or notifying listeners.
		Config.ConfigurationData.SAVE_DATA(SettingsController.instance.getSettingsData());
	}
}
