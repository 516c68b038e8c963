/*
 * Counts timeToInstantiate down; once it drops below zero, creates one copy of whoInstantiate and
 * removes this component.
 */
using UnityEngine;

public class InstantiateWithTime : MonoBehaviour {
	public GameObject whoInstantiate;

	public float timeToInstantiate;

	// Update is called once per frame
	void Update () {
		if(timeToInstantiate < 0){
			Instantiate (whoInstantiate);
			Destroy (this);
		}else{
			timeToInstantiate -= Time.deltaTime;
		}
	}
}
