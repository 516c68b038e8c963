/*
 * Registers with the spawn controller, then makes every spawned zombie pass through the two
 * limitation colliders.
 */
using UnityEngine;

public class SpawnListenerMissionSeven : MonoBehaviour, SpawnListener
{
	public Collider limitation1;
	public Collider limitation2;

	void Start(){
		SpawnController.reference.setListener (this);
	}

	public void zombieSpawn (GameObject zombie)
	{
		// Expects the Collider on the spawned object's root.
		Collider zombieC = zombie.GetComponent<Collider> ();
		Physics.IgnoreCollision (zombieC, limitation1);
		Physics.IgnoreCollision (zombieC, limitation2);
	}
}
