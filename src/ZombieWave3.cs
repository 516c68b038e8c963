/*
 * Keeps the child zombies hidden until an object tagged Player enters this trigger, then shows
 * them all and removes this component.
 */
using UnityEngine;

public class ZombieWave3 : MonoBehaviour {

    ZumbiController[] controllers;

	// Use this for initialization
	void Start ()
    {
        // Collected before deactivating, because GetComponentsInChildren without true skips
        // inactive objects; this stored array is what activeZombie(true) uses later.
        controllers = GetComponentsInChildren<ZumbiController>();
        activeZombie(false);
	}
	
	void OnTriggerEnter (Collider hit)
    {
	    if(hit.tag == "Player")
        {
            activeZombie(true);
            Destroy(this);
        }
	}


    void activeZombie(bool value)
    {
        for(int i = 0; i < controllers.Length; i++)
        {
            controllers[i].gameObject.SetActive(value);
        }
    }
}
