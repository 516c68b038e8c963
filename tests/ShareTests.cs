/*
 * Checks the Android share intent that ShareApp builds while the Portuguese translator is active.
 * The recorded Android calls must set the type to plain text and add exactly two extras: first the
 * product name, then the translated body formatted with the game name and followed by the store
 * link for the bundle identifier. The intent must then be wrapped in a chooser titled with the
 * translated share prompt, and the last call must be startActivity.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShareTests : GameTest
{
    [Fact]
    public void J10_ShareSendsTheTranslatedBodyWithTheStoreLink()
    {
        TranslatorFactory.setTranslater(new PortugueseTranslator());
        ShareApp share = new GameObject("Share", typeof(ShareApp)).GetComponent<ShareApp>();
        Engine.Frame();

        share.shareApp();
        Engine.Frame();

        Assert.Contains(Engine.AndroidCalls, c => c.Method == "setType" && (string)c.Args[0] == "text/plain");
        Engine.AndroidCall[] extras = Engine.AndroidCalls.Where(c => c.Method == "putExtra").ToArray();
        Assert.Equal(2, extras.Length);
        Assert.Equal(Application.productName, extras[0].Args[1]);
        ITranslator pt = TranslatorFactory.getTranslater();
        string body = string.Format(pt.getTerm(TRANSLATABLE_TERMS.Share_body), pt.getTerm(TRANSLATABLE_TERMS.Game_Name_Config))
            + "\nhttps://play.google.com/store/apps/details?id=" + Application.bundleIdentifier;
        Assert.Equal(body, extras[1].Args[1]);

        Engine.AndroidCall start = Engine.AndroidCalls.Last();
        Assert.Equal("startActivity", start.Method);
        Engine.AndroidCall chooser = Engine.AndroidCalls.Single(c => c.Method == "createChooser");
        // The chooser must receive the same intent object that got the extras.
        Assert.Same(extras[0].Target, chooser.Args[0]);
        Assert.Equal(pt.getTerm(TRANSLATABLE_TERMS.Share_with), chooser.Args[1]);
        Assert.Empty(Engine.Exceptions);
    }
}
