/*
 * Shows a translated loading message that the player can cancel with the cancel button or with
 * Escape, and either one calls the listener's onCancel. initialize must run before any cancel
 * input, because listener stays null until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingCancelDialog : MonoBehaviour {
	
	public TRANSLATABLE_TERMS firstTerm = TRANSLATABLE_TERMS.Loading;

	public Text dialogText;
	private LoadingCancelDialogListener listener;
	private bool isCancelling;
	private TRANSLATABLE_TERMS actualTerm;
	
	void Start () {
		setText (firstTerm);
	}

	public void initialize(LoadingCancelDialogListener listener) {
		this.listener = listener;
		SceneLoadFunctions.existDialog = true;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && !isCancelling) {
			listener.onCancel(this);
		}
	}
	
	public void onClickCancel () {
		if (!isCancelling) {
			listener.onCancel(this);
		}
	}
	
	public void setText(TRANSLATABLE_TERMS term) {
		// The translator is called again only when the term changes. Start sets the first text
		// from firstTerm.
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
