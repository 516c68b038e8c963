/*
 * Fades the alpha of the UI graphic on this object between initialAlpha and endAlpha, both given
 * on a 0–255 scale. Update alternates between a fading phase, with t going from 0 to 1, and a
 * waiting phase counted in r. Before each new fade, changeRanges swaps the two ends. Once a fade
 * ends and neither repeatExecution is set nor runOnce is still false, the component removes
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaObjectEffect : MonoBehaviour {
	public bool repeatExecution;

	public int initialAlpha;
	public int endAlpha;
	public float time;

	public float delayForFirstExecution;
	public float delay;

	public bool startOnAwake = true;

	bool run;
	float t;
	float ini;
	float end;
	float r;

	MaskableGraphic mskG;

	public bool runOnce;

	float localDelay;

	void Awake () {
		run = startOnAwake;
	}

	void Start () {
		mskG = this.gameObject.GetComponent <MaskableGraphic> ();
	
		ini = ((float)initialAlpha) / 255;
		end = ((float)endAlpha) / 255;

		mskG.color = new Color (mskG.color.r, mskG.color.g, mskG.color.b, ini);

		// When the effect does not start at once, the ends are swapped here so that the swap made
		// when the first delay ends puts them back in initial-to-end order.
		if (!run) {
			changeRanges ();
			localDelay = delayForFirstExecution;

		} else {
			localDelay = delay;
		}
	}

	void Update () {
		if (run) {
			if (t < 1) {
				t += (1 / time) * Time.deltaTime;
				mskG.color = new Color (mskG.color.r, mskG.color.g, mskG.color.b, Mathf.Lerp (ini, end, t));

			} else {
				mskG.color = new Color (mskG.color.r, mskG.color.g, mskG.color.b, end);

				run = false;
			}

		} else if (repeatExecution || !runOnce) {
			if (r > localDelay) {
				changeRanges ();

				t = 0;
				r = 0;

				run = true;
				runOnce = true;

				localDelay = delay;
			} else {
				r += Time.deltaTime;
			}

		} else {
			Destroy (this);
		}
	}

	void changeRanges () {
		float tempA = end;
		end = ini;
		ini = tempA;
	}
}
