/*
 * Spawn mode that places both new and relocated zombies at a random waypoint linked to the
 * player's last waypoint, with no rotation.
 */
using UnityEngine;

public class PlayerPointsMode : ISpawnMode
{

    public GameObject spawnZombie(GameObject zombie)
    {
        return (GameObject)Object.Instantiate(zombie, TracePathWayPoint.TPWPInstance.getPosRandomWayPointLinked(PlayerWayPoint.PlayerWaypointReference.getLastWayPoint()), Quaternion.identity);
    }
    
	public void reallocZombie(ZumbiController zombieController) {
		zombieController.transform.position = TracePathWayPoint.TPWPInstance.getPosRandomWayPointLinked(PlayerWayPoint.PlayerWaypointReference.getLastWayPoint());
		zombieController.transform.rotation = Quaternion.identity;
	}
}
