/*
 * Fills five UI text fields from the translator once, when the component starts, so the about
 * screen shows the configured name, version, developer, update date and credits.
 */
using UnityEngine;
using UnityEngine.UI;

public class AboutManager : MonoBehaviour {

	public Text gameName, gameVersion, gameDeveloper, gameUpdateDate, gameCredits;

	// Use this for initialization
	void Start () {
        // Each field asks the factory for the translator again; nothing here caches it between the
        // five lookups.
        gameName.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Name_Config);
        gameVersion.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Version_Config);
        gameDeveloper.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Developer_Config);
        gameUpdateDate.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Date_Update_Config);
        gameCredits.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Game_Credits_Config);
    }
}
