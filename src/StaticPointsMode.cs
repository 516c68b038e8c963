/*
 * Spawn mode that places zombies at the controller's static points. It either cycles through them
 * in order or, with concentration on, reuses one random point for a random run of spawns.
 * Relocation instead uses a waypoint linked to the player's last waypoint.
 */
using UnityEngine;

public class StaticPointsMode : ISpawnMode
{
    /// <summary>
    /// Spawns left at the current concentrated point.
    /// </summary>
    int count;
    int idWP = -1;

    /// <summary>
    /// Last index handed out in round-robin order; starting at -1 makes the first call return 0.
    /// </summary>
    int idNoRandom = -1;

    public GameObject spawnZombie(GameObject zombie)
    {
        return (GameObject)Object.Instantiate(zombie, getRandomStaticPoints(), Quaternion.identity);
    }

    public void reallocZombie(ZumbiController zombieController)
    {
        zombieController.transform.position = TracePathWayPoint.TPWPInstance.getPosRandomWayPointLinked(PlayerWayPoint.PlayerWaypointReference.getLastWayPoint());
        zombieController.transform.rotation = Quaternion.identity;
    }

    private Vector3 getRandomStaticPoints()
    {
        if (SpawnController.reference.isConcentrateSpawn())
        {
            if (count <= 0)
            {
                idWP = getRandomIdWP();
                SpawnController s = SpawnController.reference;
                // The integer Random.Range excludes the maximum, so bounds 2 and 5 give runs of 2
                // to 4 spawns at one point.
                count = Random.Range(s.getMinConcentrate(), s.getMaxConcentrate());
            }
            count--;
        }
        else
        {
            idWP = getRandomIdWPWithoutRandom();
        }
        return SpawnController.reference.staticPointsObjects[idWP].position;
    }

    private int getRandomIdWP()
    {
        int value = Random.Range(0, SpawnController.reference.staticPointsObjects.Length);
        return value;
    }

    private int getRandomIdWPWithoutRandom()
    {
        int length = SpawnController.reference.staticPointsObjects.Length;
        idNoRandom++;
        // Wraps to 0 after the last point, so three points give 0, 1, 2, 0.
        if (idNoRandom < length)
        {
            return idNoRandom;
        }
        idNoRandom = 0;
        return idNoRandom;
    }
}
