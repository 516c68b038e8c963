/*
 * Flickers a light like a fire by moving its intensity linearly from the previous target to a
 * random new one between minIntensity and maxIntensity.
 */
using UnityEngine;
using System;

public class LightFireEffect : MonoBehaviour {

	public float maxIntensity = 2f;
	public float minIntensity = 0.5f;

	private Light myLight;
	private float newIntensity, lastIntensity, alphaIntensity;

	// Use this for initialization
	void Start () {
		myLight = this.GetComponent<Light>();
		// Seeding with the current intensity makes the first transition start from the light's
		// authored value.
		this.newIntensity = myLight.intensity;
		this.newSlerp ();
	}

	// Update is called once per frame
	void Update () {
		if (this.alphaIntensity > 1f) {
			this.newSlerp ();
		} else {
			this.slerpValue (this.alphaIntensity);
		}
		// At 15 per second alpha passes 1 after about 0.07 seconds, and newSlerp then picks the
		// next target.
		this.alphaIntensity += 15f * Time.deltaTime;
	}

	public void slerpValue (float alpha)
	{
		float dif = this.newIntensity - this.lastIntensity;
		this.myLight.intensity = this.lastIntensity + (dif * alpha);
	}

	public void newSlerp()
	{
		this.lastIntensity = this.newIntensity;
		this.newIntensity = UnityEngine.Random.Range (minIntensity, maxIntensity);
		this.alphaIntensity = 0f;
	}
}
