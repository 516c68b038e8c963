/*
 * Registers itself with SpawnController.reference in Start. For every zombie reported through
 * zombieSpawn, it disables collisions between the zombie's collider and each entry of
 * ignoreColliders, then parents the zombie under parentZombie.
 */
using UnityEngine;

public class SpanwListenerZombie : MonoBehaviour,SpawnListener {

    public Collider[] ignoreColliders;
    public Transform parentZombie;
	// Use this for initialization
	void Start () {
        SpawnController.reference.setListener(this);
    }

    #region SpawnListener implementation
    public void zombieSpawn(GameObject zombie)
    {
        Collider col = zombie.GetComponent<Collider>();
        for(int i = 0; i < ignoreColliders.Length; i++)
        {
            Physics.IgnoreCollision(col, ignoreColliders[i]);
        }
        zombie.transform.parent = parentZombie;
    }
    #endregion
}
