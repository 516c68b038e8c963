/*
 * Turns the shared SpawnController on or off, according to enabledValue, whenever a tagged
 * collider enters the trigger.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Active Spawn")]
public class ActivitySpawn : TriggerManager
{
    public bool enabledValue = true;

    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
    }

    protected override void triggerEnter(Collider hit) 
    {
        SpawnController.reference.setEnable(enabledValue);
    }

    #endregion
}
