using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public abstract class  TranslatorBase : ITranslator
{
	protected Dictionary<TRANSLATABLE_TERMS,string> dictionaryTerms;

	protected SystemLanguage myLanguage;

	//Whenever I created one.. I need initialize
		public TranslatorBase()
		{
			dictionaryTerms = new Dictionary<TRANSLATABLE_TERMS, string>();
			initialize();
		}

		//Initialize all needed stuff
	public abstract void initialize();

		/** What is this slot ?*/
	public string getTerm(TRANSLATABLE_TERMS term)
	{
		// Throws KeyNotFoundException for a term the subclass did not add.
		return dictionaryTerms[term];
	}

	/** What is your language??*/
	public abstract CultureInfo getCulture();

	public SystemLanguage getLanguage()
	{

		return myLanguage;
	}
}
