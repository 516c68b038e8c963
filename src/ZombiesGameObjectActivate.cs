/*
 * Switches the whole parentZombies GameObject on or off, according to activateObject, when a
 * collider with the configured tag enters.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Zombies GameObject Active")]
public class ZombiesGameObjectActivate : TriggerManager {
    public GameObject parentZombies;
    public bool activateObject = true;

    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
    }

    protected override void triggerEnter(Collider hit) 
    {
        parentZombies.SetActive(activateObject);
    }

    #endregion
}
