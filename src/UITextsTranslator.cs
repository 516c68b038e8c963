/*
 * On Start, fills each assigned Text with its translated term, then removes this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextsTranslator : MonoBehaviour {

	public Text [] uiTexts;
	public TRANSLATABLE_TERMS [] terms; 


	void Start () {

		for ( int i = 0; i < uiTexts.Length; i++ ){
			// Texts and terms are paired by index, so terms needs at least as many entries as
			// uiTexts.
			uiTexts[ i ].text = TranslatorFactory.getTranslater().getTerm( terms [ i ] );
		}
		Destroy ( this );
	}
}
