/*
 * Keeps the active translator. In the Unity editor, getTranslater returns a new English translator
 * and ignores setTranslater. getLanguageITranslator maps Portuguese to the Portuguese translator
 * and every other language to English.
 */
using UnityEngine;

public static class TranslatorFactory
{

	private static ITranslator actualTranslator;
	
	public static void setTranslater(ITranslator translator)
	{
		actualTranslator=translator;
    }

	public static ITranslator getTranslater()
	{
		if(Application.isEditor)
		{
			return new EnglishTranslator();
		}

		return actualTranslator;
	}

	public static ITranslator getLanguageITranslator(SystemLanguage lang)
	{
		switch(lang)
		{
			case SystemLanguage.English:
				return new EnglishTranslator();
			case SystemLanguage.Portuguese:
				return new PortugueseTranslator();
			default:
				break;
		}

		return new EnglishTranslator();
	}
}
