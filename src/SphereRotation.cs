using UnityEngine;

/// <summary>
/// Spins the object at the given degrees per second around each axis.
/// </summary>
public class SphereRotation : MonoBehaviour {
	public float velocityX;
	public float velocityY;
	public float velocityZ;


	// Update is called once per frame
	void Update () {
		transform.Rotate (new Vector3 (velocityX * Time.deltaTime, velocityY * Time.deltaTime, velocityZ * Time.deltaTime));
	}
}
