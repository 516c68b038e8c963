/*
 * Shows a translated term and, every phasesDelay seconds, appends the next suffix from concats,
 * cycling through them. The first change shows concats[1] when there is more than one suffix.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEffectPhasesConcat : MonoBehaviour {
    public TRANSLATABLE_TERMS text;
	public string[] concats;
	
	public float phasesDelay = 1;
	
	Text myText;

	float countTime;
	/// <summary>
	/// Being a byte, the phase cannot reach suffixes past index 255.
	/// </summary>
	byte actualPhase;

	string textStr;
	
	// Use this for initialization
	void Start () {
        textStr = TranslatorFactory.getTranslater().getTerm(text);
        myText = GetComponent<Text>();

		countTime = phasesDelay;
		myText.text = textStr;
	}
	
	// Update is called once per frame
	void Update () {
		if (countTime <= 0) {
			if(actualPhase + 1 < concats.Length){
				actualPhase++;
			}else{

				actualPhase = 0;
			}

			myText.text = textStr + concats[actualPhase];
			countTime = phasesDelay;
	
		}else{
			countTime -= Time.deltaTime;
		}
	}
}
