/*
 * Makes this object's collider ignore collisions with every listed collider, once at start.
 */
using UnityEngine;

public class IgnoreColliders : MonoBehaviour {
	public Collider[] colliders;
	
	void Start () {
	    var col = GetComponent<Collider>();
        for (int i = 0; i < colliders.Length; i++)
        {
            Physics.IgnoreCollision(col, colliders[i]);
        }
		// Removes only this component, not the game object.
		Destroy(this);
	}
}
