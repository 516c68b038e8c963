/*
 * On each qualifying entry, sets the gotShot flag on every ZumbiController found under
 * parentZombies.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Zombies GotShot Active")]
public class ZombieGothotTriggerEnter : TriggerManager {
    public GameObject parentZombies;
    public bool gotShot = true;

    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
    }

    protected override void triggerEnter(Collider hit) 
    {
        // Looked up on each entry, so the change follows the hierarchy at that moment, with only
        // active children by default.
        ZumbiController[] controllers = parentZombies.GetComponentsInChildren<ZumbiController>();
        for (int i = 0; i < controllers.Length; i++) {
            controllers[i].setGotShot(gotShot);
        }
    }

    #endregion
}
