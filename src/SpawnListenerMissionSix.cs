/*
 * Registers with the spawn controller. Every spawned zombie then ignores collisions with two
 * colliders and is moved under a shared parent transform.
 */
using UnityEngine;

public class SpawnListenerMissionSix : MonoBehaviour, SpawnListener
{
	public Collider collider1;
	public Collider collider2;
	public Transform parentZombie;

	void Start(){
		SpawnController.reference.setListener (this);
	}

	public void zombieSpawn (GameObject zombie)
	{
		Collider zombieCollider = zombie.GetComponent<Collider> ();
		Physics.IgnoreCollision (zombieCollider, collider1);
		Physics.IgnoreCollision (zombieCollider, collider2);
		// The world position is kept while the zombie becomes a child of parentZombie.
		zombie.transform.parent = parentZombie;
	}
}
