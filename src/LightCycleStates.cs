/*
 * Switches the Light on and off following two parallel arrays. stateCycle[i] says whether the
 * light is on, and durationCycle[i] says for how many seconds. With hasFlare, every child
 * LensFlare follows the same state. After the last entry the cycle wraps to the first.
 */
using UnityEngine;

public class LightCycleStates : MonoBehaviour {
	public bool[] stateCycle;
	public float[] durationCycle;
	
	public bool hasFlare;

	float countTime;

	/// <summary>
	/// index is a byte, so entries past 255 are never reached.
	/// </summary>
	byte index;

	Light myLight;
	
	LensFlare[] childrenObjs;
	
	// Use this for initialization
	void Start () {
		if (hasFlare) {
			childrenObjs = GetComponentsInChildren <LensFlare> ();
		}
		
		myLight = GetComponent <Light> ();
		index = 0;
		// Both arrays need at least one entry, and durationCycle must be at least as long as
		// stateCycle.
		countTime = durationCycle [0];
		myLight.enabled = stateCycle [0];
		
		if (hasFlare) {
			setEnableToChildren (stateCycle [0]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		countTime -= Time.deltaTime;
		
		if (countTime <= 0) {
			changeCycle ();
		}
	}
	
	void setEnableToChildren (bool enable) {
		for(int i = 0; i < childrenObjs.Length; i++) {
			childrenObjs[i].enabled = enable;
		}
	}
	
	void changeCycle () {
		if (index + 1 < stateCycle.Length) {
			index++;
		
			countTime = durationCycle [index];
			myLight.enabled = stateCycle [index];
			
			if (hasFlare) {
				setEnableToChildren (stateCycle [index]);
			}
		}else{
			index = 0;
			
			countTime = durationCycle [0];
			myLight.enabled = stateCycle [0];
			
			if(hasFlare){
				setEnableToChildren (stateCycle [0]);
			}
		}
	}
}
