/*
 * Holds the storage key names and a static facade over the game's saved data. Records live in one
 * MetadataContainer that is loaded lazily from PlayerPrefs and cached; writeObject, readObject and
 * deleteKey change only that cached container. The save methods persist it only when it has
 * unsaved changes, and they differ in whether timestamps advance and cloud saves are made. The
 * internal methods bypass the container and read or write XML strings directly in PlayerPrefs
 * under the composed key.
 */
using UnityEngine;
using System;

public static class  DataBaseKeys
{
	public static readonly string gameName           = "World.Of.Zombies";
	public static readonly string personDataBase     = "person";

	public static readonly string selectedPrimaryWeapon   = gameName+"."+personDataBase+".selected.primary";
	public static readonly string selectedSecundaryWeapon = gameName+"."+personDataBase+".selected.secundary";
	public static readonly string selectedWhiteWeapon     = gameName+"."+personDataBase+".selected.white";

	public static readonly string firstRun            = gameName+".firstRun";
	public static readonly string zumbiDeadRanking    = gameName+".DeadRanking";

	public static readonly string SETTING_NAME_KEY = "config_data";
	public static readonly string IN_APP_BILLING_KEY = "in.app.billing";
	public static readonly string META_DATA_KEY = "meta.data";
	public static readonly string MESSAGE_SYSTEM_KEY = "message.data";
	public static readonly string PENDING_CONFLICT_ON_SAVED = "pending.conflict.saved.cloud";
	public static readonly string ALREADY_LOGGED_ON_GOOGLE = "user.already.logged.on.google";
	public static readonly string ADS_REWARD_VIDEO_AMOUNT = "reward.video.amount";
    public static readonly string RATE = "rate.game";
    public static readonly string GOOGLE_ACHIEVEMENTS_UNLOCKED = "google.achievement.unlocked";
}
public static class SGBD  {
    private static readonly string APP_NAME = "galrora";
    /// <summary>
    /// Cached container; null until getMetadata first loads it, and replaced wholesale by
    /// changeMetadataByGoogle.
    /// </summary>
    static MetadataContainer data = null;

    public static MetadataContainer getMetadata()
    {
        if (data == null)
            data = MetadataContainer.recoveryInstance();

        return data;
    }

	public static bool existsKey(CATEGORY_KEYS category, string keyName)
	{
		string key = getKey(category, keyName);
        if (getMetadata().hasSerializedData(key))
        {
            return true;
        }

        return false;
	}

	public static void deleteKey(CATEGORY_KEYS category, string keyName)
	{
		SGBD.deleteKey(category, keyName, false);
	}

	/// <summary>
	/// These integer helpers use the key as given, without the app and category prefix of getKey.
	/// </summary>
	public static int getInt(string key, int def)
	{
		return PlayerPrefs.GetInt(key, def);
	}
	public static void setInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

    public static void deleteKey(CATEGORY_KEYS category, string keyName, bool saveOnDisk)
    {
        string key = getKey(category, keyName);

        getMetadata().removeSerializedData(key);

        // Without saveOnDisk the removal exists only in memory until one of the save methods runs.
        if (saveOnDisk)
            saveData();
    }

    /// <summary>
    /// Salva o os dados sem atualizar a TimeStamp e o salvamento do jogo na nuvem dos jogadores logados
    /// </summary>
    public static void saveDataNoAffectCloud()
    {
        // Writes the container locally without advancing its timestamps or sending it to the
        // cloud, then flushes PlayerPrefs to disk.
        if (getMetadata().getHasChanges())
        {
            MetadataContainer.saveInstanceNoAffectCloud(getMetadata());
            Debug.Log("PERSIST ON DISK(1)");
            PlayerPrefs.Save();
        }
    }

    public static void saveData()
    {
        if (getMetadata().getHasChanges())
        {
            // saveInstance decides between the cloud and local paths; both advance the timestamps.
            MetadataContainer.saveInstance(getMetadata());
            Debug.Log("PERSIST ON DISK(2)");
            PlayerPrefs.Save();
        }
    }

    public static void saveDataIncludeGoogleNoMaintenceLast()
    {
        if (getMetadata().getHasChanges())
        {
            MetadataContainer.saveInstanceWithWriteGoogleButNotMaintenceLastSaved(getMetadata());
            Debug.Log("PERSIST ON DISK(4)");
            PlayerPrefs.Save();
        }
    }

    public static void writeObject(SerializeMetadata obj)
    {
        SGBD.writeObject(obj, false);
    }

    static void writeObject(SerializeMetadata obj, bool saveOnDisk)
    {
        // The container adds the object only if no record with its key exists; otherwise the first
        // stored instance stays, and the container is only marked changed.
        getMetadata().updateSerializedData(obj);

        if (saveOnDisk)
            saveData();
    }

    public static void writeObject(SerializeMetadata obj, CATEGORY_KEYS category, string keyName)
    {
        SGBD.writeObject(obj, category, keyName, false);
    }

    public static void writeObject(SerializeMetadata obj, CATEGORY_KEYS category, string keyName, bool saveOnDisk)
    {
        // An object that already carries a key keeps it, so the category and key name are ignored
        // in that case.
        if (obj.getKey() == null)
        {
            string key = getKey(category, keyName);
            obj.setKey(key);
        }

        SGBD.writeObject(obj, saveOnDisk);
    }

    public static T readObject<T>(CATEGORY_KEYS category, string keyName) where T : SerializeMetadata
    {
        string key = getKey(category, keyName);

        // Returns null when no record has the key; a record of another type makes the cast throw
        // InvalidCastException.
        return (T) getMetadata().getSerializedData(key);
    }

    /// <summary>
    /// Example: category Config and key config_data give "galrora.Config.config_data".
    /// </summary>
    public static string getKey(CATEGORY_KEYS category, string keyName)
    {
        return APP_NAME + "." + category.ToString() + "." + keyName;
    }

    public static void internalWriteString(CATEGORY_KEYS category, string keyName, string value)
    {
        PlayerPrefs.SetString(getKey(category, keyName), value);
    }

    /// <summary>
    /// Serializes by the object's runtime type, stores the XML under the composed key and returns
    /// it, so callers can also upload the same text.
    /// </summary>
    public static string internalWriteObject(object obj, CATEGORY_KEYS category, string keyName)
    {
        Type t = obj.GetType();
        string value = ExtensibleMarkupSerial.serialize(obj, t);

        internalWriteString(category, keyName, value);

        return value;
    }

    public static void internalWriteObjectNoReturn(object obj, CATEGORY_KEYS category, string keyName)
    {
        Type t = obj.GetType();
        string value = ExtensibleMarkupSerial.serialize(obj, t);

        internalWriteString(category, keyName, value);
    }

    public static string internalReadString(CATEGORY_KEYS category, string keyName)
    {
        return PlayerPrefs.GetString(getKey(category, keyName));
    }

    public static T internalReadObject<T>(CATEGORY_KEYS category, string keyName)
    {
        // For a missing key PlayerPrefs returns an empty string; deSerialize returns null for
        // blank input, so a missing or unreadable value gives null.
        string value = internalReadString(category, keyName);

        return (T)ExtensibleMarkupSerial.deSerialize(value, typeof(T));
    }

    public static bool internalExistsKey(CATEGORY_KEYS category, string keyName)
    {
        return PlayerPrefs.HasKey(getKey(category, keyName));
    }

    public static void changeMetadataByGoogle(string xmlData)
    {
        try
        {
            // A null or unreadable cloud payload leaves the current container in place.
            MetadataContainer container = (MetadataContainer)ExtensibleMarkupSerial.deSerialize(xmlData, typeof(MetadataContainer));

            if (container != null)
            {
                string key = SGBD.getKey(CATEGORY_KEYS.Config, DataBaseKeys.SETTING_NAME_KEY);

                // The cloud container takes over everything except the settings record, which is
                // swapped for the local one so device settings survive; if there is no local one,
                // updateSerializedData ignores the null.
                container.removeSerializedData(key);
                container.updateSerializedData(data.getSerializedData(key));

                data = container;
            }
        }
        catch (Exception e)
        {
            // Any exception is logged and the local container is kept.
            Debug.LogError("Error on changeMetadataByGoogle:" + e.Message);
        }
    }
}
