/*
 * Translation source that returns term strings and reports its system language and culture.
 */
using UnityEngine;

public interface ITranslator {

	string getTerm ( TRANSLATABLE_TERMS term );

	SystemLanguage getLanguage ();

	System.Globalization.CultureInfo getCulture ();
}
