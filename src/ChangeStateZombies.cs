/*
 * Pauses or resumes every ZumbiController under zombiesParent: initializeState is applied at Start
 * and triggerState on a qualifying entry.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Change State Zombies")]
public class ChangeStateZombies : TriggerManager {
    public GameObject zombiesParent;
    public ZOMBIE_STATE initializeState = ZOMBIE_STATE.PAUSE_ZOMBIE;
    public ZOMBIE_STATE triggerState;

    #region IMPLEMENTATION OF ABSTRACT CLASS TRIGGER MANAGER
    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
        changeStateZombie(this.initializeState);
    }

    protected override bool canDestroy ()
    {
        return true;
    }

    protected override void triggerEnter(Collider hit)
    {
        changeStateZombie(this.triggerState);
    }

    #endregion
    #endregion

    private void changeStateZombie(ZOMBIE_STATE state)
    {
        // Children are looked up on every call, so zombies added later are included; by Unity's
        // default, only active ones are returned.
        ZumbiController[] zombies = zombiesParent.GetComponentsInChildren<ZumbiController>();
        // Any state other than PAUSE_ZOMBIE resumes the zombies.
        if (state == ZOMBIE_STATE.PAUSE_ZOMBIE) {
            for (int i = 0; i < zombies.Length; i++) {
                zombies[i].pauseZombie();
            }
        } else {
            for (int i = 0; i < zombies.Length; i++) {
                zombies[i].resumeZombie();
            }
        }
    }

    public enum ZOMBIE_STATE {
        PAUSE_ZOMBIE,
        RESUME_ZOMBIE
    }
}
