/*
 * Spawns a zombie from a given GameObject and reallocates an existing zombie controller.
 */
using UnityEngine;

public interface ISpawnMode  {

	GameObject spawnZombie (GameObject zombie);

	void reallocZombie(ZumbiController zombieController);
}
