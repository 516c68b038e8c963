/*
 * Receives the zombie GameObject when a spawn is reported.
 */
using UnityEngine;

public interface SpawnListener {

	void zombieSpawn( GameObject zombie);
}
