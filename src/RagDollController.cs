/*
 * Switches a ragdoll on or off. Switching on enables every collider and makes every rigidbody
 * non-kinematic on this object and its children; switching off does the reverse.
 */
using UnityEngine;

public class RagDollController : MonoBehaviour
{
	public bool isActivate = false;
	private Collider[] colliders;
	private Rigidbody[] rigidBodys;

	// Use this for initialization
	void Start ()
	{
		colliders = GetComponentsInChildren<Collider> ();
		rigidBodys = GetComponentsInChildren<Rigidbody> ();
		// setActivate relies on the arrays filled above, so calling it before Start has run would
		// reach null arrays.
		setActivate (isActivate);
	}

	public void setActivate(bool enable){
		isActivate = enable;
		for (int i = 0; i < colliders.Length; i++) {
			colliders [i].enabled = enable;
		}
		for (int i = 0; i < rigidBodys.Length; i++) {
			rigidBodys [i].isKinematic = !enable;
		}
	}
}
