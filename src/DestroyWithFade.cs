/*
 * After fadeDestroy is called, fades the material alpha from its Awake value down to zero over
 * timeToDestroy seconds, then destroys the GameObject. getMaterial returns the material being
 * faded.
 */
using UnityEngine;

public class DestroyWithFade : MonoBehaviour {
	public float timeToDestroy = 2f;
	
	Material material;
	
	bool run;
	float t;
	
	float ini;
	
	// Use this for initialization
	void Awake () {
		material = gameObject.GetComponent <Renderer> ().material;
		
		ini = material.color.a;
	}
	
	// Update is called once per frame
	void Update () {
		if (run) {
			if (t < 1) {
				// t grows by deltaTime/timeToDestroy, so with 2 seconds it reaches 1 after about 2
				// seconds of frames.
				t += (1 / timeToDestroy) * Time.deltaTime;
				material.color = new Color (material.color.r, material.color.g, material.color.b, Mathf.Lerp (ini, 0, t));
			} else {
				material.color = new Color (material.color.r, material.color.g, material.color.b, 0);
				
				run = false;
				Destroy(gameObject);
			}
		}
	}
	
	public void fadeDestroy () {
		run = true;
	}
	
	public Material getMaterial () {
		return material;
	}
}
