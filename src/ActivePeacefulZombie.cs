/*
 * On a qualifying trigger entry, goes through every assigned zombie controller and either switches
 * on its GameObject or sets its attack flag, depending on enabledGameObject.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Active Zombie")]
public class ActivePeacefulZombie : TriggerManager
{
    public ZumbiController[] controllers;
    public bool enabledGameObject;
    public bool setValue = true;

    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
    }

    protected override void triggerEnter(Collider hit) 
    {
        for (int i = 0; i < controllers.Length; i++) {
            // When enabledGameObject is true, setValue is ignored and objects are only switched
            // on, never off.
            if (enabledGameObject) {
                controllers[i].gameObject.SetActive(true);
            } else {
                controllers[i].canAttack(setValue);
            }
        }
    }

    #endregion
}
