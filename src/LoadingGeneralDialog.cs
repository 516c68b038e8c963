/*
 * Shows a translated loading message with no cancel option. It sets SceneLoadFunctions.existDialog
 * in Start and clears it when close destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingGeneralDialog : MonoBehaviour {

	public TRANSLATABLE_TERMS firstTerm = TRANSLATABLE_TERMS.Loading;

	public Text dialogText;
	private TRANSLATABLE_TERMS actualTerm;

	void Start () {
		setText(firstTerm);
		SceneLoadFunctions.existDialog = true;
	}
	
	void Update () {
	}
	
	public void setText(TRANSLATABLE_TERMS term) {
		// The translator is called only when the term actually changes.
		if (actualTerm != term) {
			actualTerm = term;
			this.dialogText.text = TranslatorFactory.getTranslater().getTerm(actualTerm);
		}
	}
	
	public void close () {
		SceneLoadFunctions.existDialog = false;
		DestroyImmediate(this.gameObject);
	}
}
