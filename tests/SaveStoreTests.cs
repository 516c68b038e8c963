/*
 * Saving and loading through SGBD is checked end to end. A saved object is written as XML into
 * PlayerPrefs under MetaKey and mirrored to a JSON file in dataPath, and it must still be read
 * back after the in-memory caches are dropped. The other tests check three things: SGBD.saveData
 * writes only when the metadata has changes, a container carrying another version ID brings up a
 * notification dialog whose button quits, and an empty saved string yields a fresh container with
 * no dialog.
 */
using System.IO;
using System.Reflection;
using PersistRate;
using UnityEngine;
using Xunit;

public class SaveStoreTests : GameTest
{

    /// <summary>
    /// Clears SGBD's private static data field by reflection, so the next SGBD call cannot reuse
    /// the container held in memory and has to load it again.
    /// </summary>
    static void DropCache()
    {
        typeof(SGBD).GetField("data", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    [Fact]
    public void J4_ObjectWrittenIsReadBackFromPlayerPrefsXml()
    {
        new RateData(123f, true).saveData();
        Assert.Contains("<MetadataContainer", PlayerPrefs.GetString(MetaKey));
        Assert.True(File.Exists(Path.Combine(dataPath, "playerprefs.json")));

        DropCache();
        Engine.Reset();   // the PlayerPrefs cache too: read back from the file
        RateData back = RateData.recovery();

        Assert.Equal(123f, back.timeShow);
        Assert.True(back.canShow);
        Assert.Equal(SGBD.getKey(CATEGORY_KEYS.Profile, DataBaseKeys.RATE), back.getKey());
    }

    [Fact]
    public void SaveDataWritesOnlyWhenSomethingChanged()
    {
        new RateData(1f, false).saveData();
        // Overwrites the stored string with a marker; if the next save wrote anything, the marker
        // would be gone.
        PlayerPrefs.SetString(MetaKey, "untouched");

        SGBD.saveData();
        Assert.Equal("untouched", PlayerPrefs.GetString(MetaKey));

        SGBD.getMetadata().setShowVideoAds(true);
        SGBD.saveData();
        Assert.Contains("<showVideoAds>true</showVideoAds>", PlayerPrefs.GetString(MetaKey));
    }

    [Fact]
    public void SaveOfAnotherVersionShowsNotificationAndQuits()
    {
        MetadataContainer other = new MetadataContainer();
        other.saveGameVersionID = VERSION_ID.TESTE;
        PlayerPrefs.SetString(MetaKey, ExtensibleMarkupSerial.serialize(other, typeof(MetadataContainer)));
        new GameObject("version", typeof(WrongIDVersion));

        SGBD.getMetadata();
        Engine.Frame();

        GameDialog dialog = Object.FindObjectOfType<GameDialog>();
        Assert.NotNull(dialog);
        Assert.Equal(DIALOG_TYPE.Notification, dialog.whoIAM());
        Assert.False(Engine.QuitCalled);
        dialog.onClickButton1();
        Assert.True(Engine.QuitCalled);
    }

    [Fact]
    public void AnUnreadableSaveStartsFromAFreshContainer()
    {
        PlayerPrefs.SetString(MetaKey, "");   // what a failed serialization leaves
        new GameObject("version", typeof(WrongIDVersion));

        Assert.NotNull(SGBD.getMetadata());
        Engine.Frame();
        Assert.Null(Object.FindObjectOfType<GameDialog>());
        Assert.False(Engine.QuitCalled);
    }
}
