/*
 * Each test saves a language or sets a translator, creates the components that read it, and runs
 * one frame. It then checks the active translator, the text shown or the sprite chosen.
 */
using Config;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J3: the language saved in the settings, read by the splash's LanguageDetected and shown by the UI translators.
public class TranslationTests : GameTest
{
    /// <summary>
    /// Builds a Text with a UITextsTranslator that pairs uiTexts[i] with terms[i]. After its frame
    /// the translator is expected to have removed itself, leaving only the translated text.
    /// </summary>
    static Text Translated(TRANSLATABLE_TERMS term)
    {
        GameObject label = Make("Label");
        Text text = label.AddComponent<Text>();
        UITextsTranslator translator = label.AddComponent<UITextsTranslator>();
        translator.uiTexts = new[] { text };
        translator.terms = new[] { term };
        return text;
    }

    static void Splash(SystemLanguage saved)
    {
        // The settings are saved before the two components are created, so anything they read on
        // their first frame is already this language.
        ConfigurationData.SAVE_DATA(new ConfigurationData(saved));
        Make("UserProfile", typeof(UserProfilerLoader));
        Make("Language", typeof(LanguageDetected));
    }

    [Fact]
    public void J3_PortugueseInSettingsShowsPortugueseTexts()
    {
        Splash(SystemLanguage.Portuguese);
        Text text = Translated(TRANSLATABLE_TERMS.Yes);
        Engine.Frame();

        Assert.IsType<PortugueseTranslator>(TranslatorFactory.getTranslater());
        Assert.Equal("Sim", text.text);
        Assert.Null(text.GetComponent<UITextsTranslator>());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void OtherLanguageGivesEnglish()
    {
        // Portuguese is set first, so an English result shows the splash replaced it rather than
        // English already being current.
        TranslatorFactory.setTranslater(new PortugueseTranslator());
        Splash(SystemLanguage.French);
        Text text = Translated(TRANSLATABLE_TERMS.Yes);
        Engine.Frame();

        Assert.IsType<EnglishTranslator>(TranslatorFactory.getTranslater());
        Assert.Equal(new EnglishTranslator().getTerm(TRANSLATABLE_TERMS.Yes), text.text);
    }

    [Fact]
    public void ImageTranslatorPicksTheLanguageSprite()
    {
        ConfigurationData.SAVE_DATA(new ConfigurationData(SystemLanguage.Portuguese));
        Make("Settings", typeof(SettingsController));
        Sprite english = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        Sprite portuguese = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
        GameObject banner = Make("Banner");
        Image image = banner.AddComponent<Image>();
        UIImageTranslator translator = banner.AddComponent<UIImageTranslator>();
        // terms and img are parallel arrays. Portuguese is index 1, so the second sprite is
        // expected, and Assert.Same checks it is that exact object.
        translator.terms = new[] { SystemLanguage.English, SystemLanguage.Portuguese };
        translator.img = new[] { english, portuguese };
        Engine.Frame();

        Assert.Same(portuguese, image.sprite);
    }
}
