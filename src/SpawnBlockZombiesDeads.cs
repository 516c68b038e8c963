/*
 * Keeps the zombie group under parentZombie at its starting size. Every half second, each
 * destroyed zombie is replaced by a new spawn, parented back under the group and set to pass
 * through the blockPlayer collider.
 */
using UnityEngine;

public class SpawnBlockZombiesDeads : MonoBehaviour {

    public GameObject parentZombie;
    public Collider blockPlayer;

    private ZumbiController[] controllers;
    private float count;
    private readonly float cycleClock = 0.5f;

    void Start() {
        // The list is taken once and replacements fill the same slots, so the group size stays
        // fixed at its start count.
        controllers = parentZombie.GetComponentsInChildren<ZumbiController>();
    }

    void Update() {
        if (count >= cycleClock) {
            count = 0;
            checkZombiesDead();
        } else {
            count += Time.deltaTime;
        }
    }

    private void checkZombiesDead() {
        for (int i = 0; i < controllers.Length; i++) {
            if (controllers[i] == null) {
                controllers[i] = SpawnController.reference.spawnZombiesImmediatelyUnlimited(1).GetComponent<ZumbiController>();
                controllers[i].transform.parent = parentZombie.transform;
                Physics.IgnoreCollision(controllers[i].GetComponent<Collider>(), blockPlayer);
            }
        }
    }

}
