/*
 * Defines the saved-data model: SerializeMetadata is the keyed base type for stored records, and
 * MetadataContainer holds all records plus account, tutorial and timestamp state, serialized as
 * one XML value. Setters that change saved state raise a private hasChanges flag, which SGBD
 * checks before saving and the save methods clear. recoveryInstance loads the container, falling
 * back to a fresh one, and the save methods advance the timestamps and write locally and, when
 * cloud saving is enabled, to the cloud. ItemFilho and ItemPai are plain classes with default
 * field values, the parent building its child in the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class ItemFilho{
	public string nome = "Sou o Filho";
	public float idade = 17.5f;
}

public class ItemPai{
	public ItemFilho filho;
	public string nome = "Sou o pai";

	public ItemPai()
	{
		this.filho = new ItemFilho();
	}
}

public abstract class SerializeMetadata
{
    /// <summary>
    /// Records are found by comparing this key with Equals, and SGBD sets it from category and name
    /// when it is null.
    /// </summary>
    public string key;

    public void setKey(string k)
    {
        this.key = k;
    }

    public string getKey()
    {
        return this.key;
    }
}

public class MetadataContainer
{
    public long timeStamp;
    public long lastTimeStamp;
    /// <summary>
    /// Public fields are what XmlSerializer writes; the private flags below are not serialized, so
    /// a loaded container starts with both false.
    /// </summary>
    public List<SerializeMetadata> data;
	public bool lastSavedGameIsEnabled;
	public bool logged;
	public bool automaticLoggin;
	public bool showVideoAds;

	public bool mainMenuTutorialDone;
	public bool storeTutorialDone;
	public bool historyGameTutorialDone;
	public bool defensiveGameTutorialDone;

    public VERSION_ID saveGameVersionID;
    /// <summary>
    /// Saved data whose version differs from this value makes recoveryInstance call the
    /// wrong-version handler.
    /// </summary>
    public static readonly VERSION_ID GAME_VERSION_ID = VERSION_ID.PUBLISHED;

    private bool hasChanges;
    private bool lastGameFinalized;

    public MetadataContainer()
    {
        this.data = new List<SerializeMetadata>();
        this.lastSavedGameIsEnabled = true;
        this.logged = false;
		this.automaticLoggin = true;
        this.timeStamp = 0;
        this.lastTimeStamp = 0;
        this.hasChanges = false;
        this.lastGameFinalized = false;
		this.showVideoAds = false;
		this.mainMenuTutorialDone = false;
		this.storeTutorialDone = false;
		this.historyGameTutorialDone = false;
		this.defensiveGameTutorialDone = false;
        this.saveGameVersionID = GAME_VERSION_ID;
    }

	public void setMainMenuTutorialDone(bool a)
	{
		this.hasChanges = true;
		this.mainMenuTutorialDone = a;
	}
	

	public void setStoreTutorialDone(bool a)
	{
		this.hasChanges = true;
		this.storeTutorialDone = a;
	}
	

	public void setHistoryGameTutorialDone(bool a)
	{
		this.hasChanges = true;
		this.historyGameTutorialDone = a;
	}
	

	public void setDefensiveGameTutorialDone(bool a)
	{
		this.hasChanges = true;
		this.defensiveGameTutorialDone = a;
	}

	public bool getMainMenuTutorialDone()
	{
		return this.mainMenuTutorialDone;
	}

	public bool getStoreTutorialDone()
	{
		return this.storeTutorialDone;
	}

	public bool getHistoryGameTutorialDone()
	{
		return this.historyGameTutorialDone;
	}

	public bool getDefensiveGameTutorialDone()
	{
		return this.defensiveGameTutorialDone;
	}

    public VERSION_ID getVersionIDData()
    {
        return this.saveGameVersionID;
    }

	public void setShowVideoAds(bool v)
	{
		this.hasChanges = true;
		this.showVideoAds = v;
	}

	public bool getShowVideoAds()
	{
		return this.showVideoAds;
	}

    public bool getLogged()
    {
        return this.logged;
    }

    public bool getLastGameFinalized()
    {
        return this.lastGameFinalized;
    }

    /// <summary>
    /// Unlike the other setters this does not raise hasChanges, since the flag is not part of the
    /// saved data.
    /// </summary>
    public void setLastGameFinalized(bool v)
    {
        this.lastGameFinalized = v;
    }

    public bool getHasChanges()
    {
        return this.hasChanges;
    }

    public void setHasChanges(bool v)
    {
        this.hasChanges = v;
    }

    public void setLogged(bool logged)
    {
        this.hasChanges = true;
        this.logged = logged;
    }

    public TimeSpan getTimeStamp()
    {
        // The stored timestamp is read as a count of milliseconds.
        return TimeSpan.FromMilliseconds(timeStamp);
    }

    public long getLastTimeStamp()
    {
        return lastTimeStamp;
    }

    public void updateSerializedData(SerializeMetadata meta)
    {
        if (meta != null)
        {
            if (!this.hasSerializedData(meta.getKey()))
                this.data.Add(meta);

            // The flag is raised even when the key already existed, so a later save writes out any
            // changes made to the stored instance.
            hasChanges = true;
        }
    }

    public void removeSerializedData(string key)
    {
        // Only the first record with a matching key is removed; nothing happens and no change is
        // flagged when none matches.
        for (int i = 0; i < this.data.Count; i++)
        {
            if (this.data[i].getKey().Equals(key))
            {
				hasChanges = true;
                this.data.RemoveAt(i);
                break;
            }
        }
    }

    public SerializeMetadata getSerializedData(string key)
    {
        // Linear search in list order, so the first record with the key wins.
        for (int i = 0; i < this.data.Count; i++)
        {
            if (this.data[i].getKey().Equals(key))
            {
                return this.data[i];
            }
        }

        return null;
    }

    public bool hasSerializedData(string key)
    {
        return this.getSerializedData(key) != null;
    }


    public static MetadataContainer recoveryInstance()
    {
        MetadataContainer data;
        
        // A stored value that fails to deserialize returns null here, and a fresh container is
        // used instead.
        if (SGBD.internalExistsKey(CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY))
        {
            data = SGBD.internalReadObject<MetadataContainer>(CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);
            // A stored value that fails to deserialize gives a fresh container with default
            // values.
            if (data == null)
                data = new MetadataContainer();
            else if (data.getVersionIDData() != MetadataContainer.GAME_VERSION_ID)
            {
                // On a version mismatch the handler is called and the loaded container is still
                // returned.
                WrongIDVersion.notificationAndClose();
            }
        }else
            data = new MetadataContainer();

        return data;
    }

    /*Salva em qualquer momento como base de persistência não salvar em Update*/
    public static void saveInstance(MetadataContainer data)
    {
        // The cloud path that also records the saved-game setting runs only when the Play Games
        // access object exists and is not loading authentication; otherwise the other method
        // checks those conditions itself before choosing cloud or local.
        if (PlayGamesAccess.hasInstance() && !PlayGamesAccess.getInstance().isProcessingAuthLoad())
            MetadataContainer.saveInstanceWithWriteGoogle(data);
        else
            MetadataContainer.saveInstanceWithWriteGoogleButNotMaintenceLastSaved(data);

    }

    public static void saveInstanceNoAffectCloud(MetadataContainer data)
    {
        SGBD.internalWriteObjectNoReturn(data, CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);

        data.setHasChanges(false);
    }

    static void saveInstanceWithWriteGoogle(MetadataContainer data)
    {
        // Timestamps advance before serializing so the written XML carries them; example:
        // timeStamp 1000 with an increment of 500 gives lastTimeStamp 1000 and timeStamp 1500.
        data.lastTimeStamp = data.timeStamp;
        data.timeStamp = data.timeStamp + UtilsClass.getAddTimeStamp();
        data.lastSavedGameIsEnabled = SavedPlayGames.getInstance().isSavedGameEnabled();

        if (data.lastSavedGameIsEnabled)
        {
            // internalWriteObject stores the XML locally and returns it, so the same text is sent
            // as the cloud save together with the new timestamp.
            string xmlData = SGBD.internalWriteObject(data, CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);
            byte[] saveData = UtilsClass.getByteArrayFromString(xmlData);

            SavedPlayGames.getInstance().saveGame(saveData, data.getTimeStamp());
        }
        else
            SGBD.internalWriteObjectNoReturn(data, CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);

        data.setHasChanges(false);
    }

    public static void saveInstanceWithWriteGoogleButNotMaintenceLastSaved(MetadataContainer data)
    {
        // Advances timestamps like saveInstanceWithWriteGoogle but leaves lastSavedGameIsEnabled
        // as it was.
        data.lastTimeStamp = data.timeStamp;
        data.timeStamp = data.timeStamp + UtilsClass.getAddTimeStamp();

        if (SavedPlayGames.getInstance().isSavedGameEnabled() && !PlayGamesAccess.getInstance().isProcessingAuthLoad())
        {
            string xmlData = SGBD.internalWriteObject(data, CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);
            byte[] saveData = UtilsClass.getByteArrayFromString(xmlData);

            SavedPlayGames.getInstance().saveGame(saveData, data.getTimeStamp());
        }
        else
            SGBD.internalWriteObjectNoReturn(data, CATEGORY_KEYS.MetaData, DataBaseKeys.META_DATA_KEY);

        data.setHasChanges(false);
    }

}
