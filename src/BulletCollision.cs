/*
 * Marks a surface that only spawns an impact particle where a shot lands, facing back along the
 * shot's direction; it takes no damage.
 */
using UnityEngine;

public class BulletCollision : MonoBehaviour, IShotable
{

	void Start ()
	{

	}
	
	void Update () 
	{
		
	}

	void OnCollisionEnter ( Collision hit )
	{
	
	}
	//IShotable
	public void onHit(float damage, Vector3 contactPos, Vector3 direction) {
		SpawnController.reference.instanceParticleBulletCollision(contactPos, Quaternion.LookRotation(direction*(-1)));
		return;
	}
}
