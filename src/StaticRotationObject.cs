/*
 * Spins the object by velocityRotation in Euler degrees per second.
 */
using UnityEngine;

public class StaticRotationObject : MonoBehaviour {

	public Vector3 velocityRotation;

	void Update () {
		this.transform.Rotate (this.velocityRotation * Time.deltaTime);
	}
}
