/*
 * Makes all renderers on this object and its children semi-transparent while a collider tagged
 * MainCamera is inside its trigger, and opaque again when it leaves.
 */
using UnityEngine;

public class HideOnCameraCollision : MonoBehaviour {
	public float alphaCollision = .25f;
	
	Renderer[] meshOfObject;
	
	Color collisionColor;
	Color nonCollisionColor;

	// Use this for initialization
	void Start () {
		meshOfObject = gameObject.GetComponentsInChildren<Renderer> ();
		
		// Both colors are white, so each one replaces the whole material tint, not just its alpha.
		collisionColor = new Color (1, 1, 1, alphaCollision);
		nonCollisionColor = new Color (1, 1, 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter (Collider hit) {
    	if (hit.tag == "MainCamera") {
    		for (int i = 0; i < meshOfObject.Length; i++) {
				meshOfObject [i].material.color = collisionColor;
			}
    	}
    }

    void OnTriggerExit (Collider hit) {
    	if (hit.tag == "MainCamera") {
			for (int i = 0; i < meshOfObject.Length; i++) {
				meshOfObject [i].material.color = nonCollisionColor;
			}
    	}
    }
}
