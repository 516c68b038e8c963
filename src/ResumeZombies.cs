/*
 * Pauses every ZumbiController under parentZombies at Start and resumes them on the first
 * qualifying entry.
 */
using UnityEngine;

public class ResumeZombies : TriggerManager {
    public GameObject parentZombies;
    private ZumbiController[] controllers;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
        for (int i = 0; i < controllers.Length; i++) {
            controllers[i].resumeZombie();
        }
        // Destroys the whole GameObject whatever oneHit and destroyObject are set to, so this
        // fires only once.
        Destroy(gameObject);
    }

    protected override void initialize ()
    {
        // The list is cached once, so zombies added under the parent later are neither paused nor
        // resumed.
        controllers = parentZombies.GetComponentsInChildren<ZumbiController>();
        for (int i = 0; i < controllers.Length; i++) {
            controllers[i].pauseZombie();
        }
    }

    protected override bool canDestroy ()
    {
        return true;
    }
    #endregion

}
