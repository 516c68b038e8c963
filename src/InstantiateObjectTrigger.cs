/*
 * Spawns a copy of obj on every qualifying entry, keeping the prefab's own position and rotation
 * and giving it no parent.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Instantiate Object Trigger")]
public class InstantiateObjectTrigger : TriggerManager {
    public GameObject obj;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
        Instantiate(obj);
    }

    protected override void initialize ()
    {
    }

    #endregion
}
