/*
 * Spawn mode that creates zombies at any random waypoint but relocates them to a waypoint linked
 * to the player's last one.
 */
using UnityEngine;

public class RandomPointsMode : ISpawnMode
{
	public GameObject spawnZombie(GameObject zombie)
	{
		return (GameObject)Object.Instantiate(zombie, TracePathWayPoint.TPWPInstance.getPosRandomWayPoint(), Quaternion.identity); 
	}
	
	public void reallocZombie(ZumbiController zombieController) {
		zombieController.transform.position = TracePathWayPoint.TPWPInstance.getPosRandomWayPointLinked(PlayerWayPoint.PlayerWaypointReference.getLastWayPoint());
		zombieController.transform.rotation = Quaternion.identity;
	}
}
