/*
 * Makes a light flicker by moving countTime up to delay and back down to 0, and mapping
 * countTime/delay linearly onto minIntensity..maxIntensity. Each return to 0 picks a new delay
 * between minDelay and maxDelay.
 */
using UnityEngine;

public class FireLightEffect : MonoBehaviour {
	public float minIntensity;
	public float maxIntensity;

	public float minDelay;
	public float maxDelay;

	float delay;

	Light myLight;

	float countTime;
	float difIntensity;

	sbyte coef = 1;

	void Start () {
		myLight = GetComponent <Light> ();
		coef = 1;

		delay = minDelay;
		countTime = 0;
		difIntensity = maxIntensity - minIntensity;
	}

	// Update is called once per frame
	void Update () {
		countTime += Time.deltaTime * coef;

		if(countTime >= delay){
			coef = -1;
			countTime = delay;

		}else if(countTime <= 0){
			coef = 1;
			countTime = 0;

			recalculateDelay();
		}

		calculeIntensity();
	}

	void recalculateDelay () {
		delay = Random.Range (minDelay, maxDelay);
	}

	void calculeIntensity () {
		// Example: min 1, max 3 and countTime halfway through delay give intensity 2.
		myLight.intensity = minIntensity + ((countTime / delay) * difIntensity);
	}
}
