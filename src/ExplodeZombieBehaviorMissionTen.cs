/*
 * Walks a zombie in a straight line toward a target and blows it up on arrival. It stays idle in
 * state 0 until startWalk sets state 1. Each frame in state 1 it drives the rigidbody forward.
 * Once it is within distanceExplode it stops and switches to state 2, which waits for the explode
 * clip to end, then spawns the particle and destroys the zombie.
 */
using UnityEngine;

public class ExplodeZombieBehaviorMissionTen : MonoBehaviour
{
	public Animation characterAnimation;
	public float walkAnimationSpeed = 1f;
	public float walkVelocity = 1f;
	public float explodeAnimationSpeed = 1f;
	public Rigidbody characterRigidBody;
	public string walkAnimation;
	public string explodeAnimation;
	public GameObject explodeParticle;
	public Transform target;

	public float distanceExplode = 1.5f;

	/// <summary>
	/// 0 is idle (the default value), 1 is walking and 2 is exploding.
	/// </summary>
	private byte state;

	void Start ()
	{
		characterAnimation [walkAnimation].speed = walkAnimationSpeed;
		characterAnimation [explodeAnimation].speed = explodeAnimationSpeed;
		// The heading is set only here. The walk keeps using transform.forward and never turns
		// again, so it heads to where the target was at Start.
		float angle = UtilsClass.getAngleXZ (transform.position, target.position);
		Debug.Log(angle.ToString());
		transform.rotation = Quaternion.Euler (new Vector3 (0f, angle, 0f));
	}

	void Update ()
	{
		switch (state) {
		case 1:
			updateWalk ();
			break;

		case 2:
			updateExplode ();
			break;
		}
	}

	private void updateWalk(){
		characterRigidBody.velocity = transform.forward * walkVelocity;
		characterAnimation.Play (walkAnimation);
		float distance = UtilsClass.Vector3Distance (transform.position, target.position);
		// Both the distance check and the switch to the explode clip happen in the same frame as
		// the last forward push.
		if (distance <= distanceExplode) {
			characterRigidBody.velocity = Vector3.zero;
			characterAnimation.Stop ();
			characterAnimation.Play (explodeAnimation);
			state = 2;
		}
	}

	private void updateExplode(){
		if (!characterAnimation.IsPlaying (explodeAnimation)) {
			Instantiate (explodeParticle, transform.position, Quaternion.identity);
			Destroy (this.gameObject);
		}
	}

	public void startWalk(){
		state = 1;
	}
}
