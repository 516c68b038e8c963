/*
 * Cycles the Text component on this object through the translated textPhases, one every
 * phasesDelay seconds, and goes back to the first after the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEffectPhases : MonoBehaviour {

	public TRANSLATABLE_TERMS[] textPhases;
	public float phasesDelay = 1.0f;
	
	private Text myText;
	
	private float countTime;
	private byte actualPhase;

	void Start () {
		this.myText = this.GetComponent<Text> ();
		countTime = phasesDelay;
		myText.text = TranslatorFactory.getTranslater ().getTerm (textPhases [actualPhase]);
	}
	
	void Update () {
		if (this.countTime <= 0) {
			// With three phases the index runs 0, 1, 2, 0. textPhases needs at least one term,
			// because Start reads index 0.
			if (actualPhase + 1 < textPhases.Length) {
				actualPhase++;
			} else {
				actualPhase = 0;
			}
			myText.text = TranslatorFactory.getTranslater ().getTerm (textPhases [actualPhase]);
			this.countTime = phasesDelay;
		} else {
			this.countTime -= Time.deltaTime;
		}
	}
}
