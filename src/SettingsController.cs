using UnityEngine;

/// <summary>
/// Holds the current settings loaded in Awake and exposes them through a static instance that audio
/// components read each frame. changedValue raises a flag that stays true for about one second of
/// scaled time, counted down in Update, so listeners polling isChange pick up the new values.
/// </summary>
public class SettingsController : MonoBehaviour
{
    public static SettingsController instance = null;

    Config.ConfigurationData settingsData;

    private bool changeValue = false;

    float count;

    void Awake()
    {
        instance = this;
        
        this.settingsData = Config.ConfigurationData.RECOVERY_DATA();
    }

    public Config.ConfigurationData getSettingsData()
    {
        return settingsData;
    }

    /// <summary>
    /// Reloads the stored settings and drops any unsaved edits held in memory.
    /// </summary>
    public Config.ConfigurationData resetData()
    {
        this.settingsData = Config.ConfigurationData.RECOVERY_DATA();

        return settingsData;
    }

    public void saveData()
    {
        Config.ConfigurationData.SAVE_DATA(this.settingsData);
    }

    public void saveData(Config.ConfigurationData data)
    {
        this.settingsData = data;
        saveData();
    }

    public void deviceVibrate()
    {
        if(getSettingsData().isVibrate())
            Handheld.Vibrate();
    }

    public bool isChange()
    {
        return changeValue;
    }

    public void changedValue()
    {
        changeValue = true;
        // Example: at 60 frames per second the flag stays up for about 60 frames, and it is
        // cleared on the first frame after count reaches 0 or below.
        count = 1;
    }

	public void changedValueTest()
	{
		changeValue = true;
		count = 1;
	}

    void Update()
    {
        if (isChange())
        {
            if (count <= 0)
                changeValue = false;
            else
                count -= Time.deltaTime;
        }
    }
}
