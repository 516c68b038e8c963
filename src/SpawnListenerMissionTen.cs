/*
 * Registers with SpawnController on Start. For each spawned zombie, it turns off collisions with
 * every listed collider and reparents the zombie under parentZombies.
 */
using UnityEngine;

public class SpawnListenerMissionTen : MonoBehaviour, SpawnListener {

	public Collider[] ignoreColliders;
	public Transform parentZombies;

	void Start() {
		SpawnController.reference.setListener (this);
	}

	public void zombieSpawn (GameObject zombie) {
		Collider colliderZombie = zombie.GetComponent<Collider> ();

		for (int i = 0; i < ignoreColliders.Length; i++) {
			Physics.IgnoreCollision (colliderZombie, ignoreColliders[i]);
		}
		zombie.transform.parent = parentZombies;
	}
}
