/*
 * On start, sets the death message to the translated You_Died term.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiedMessageHandler : MonoBehaviour {

	public Text diedMessage;

	void Start(){

		diedMessage.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Died);
	}

	void Update(){
	}

}
