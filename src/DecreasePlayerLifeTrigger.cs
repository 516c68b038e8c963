/*
 * Subtracts decreaseValue from the shared character life controller each time a tagged collider
 * enters.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Decrease Life Player")]
public class DecreasePlayerLifeTrigger : TriggerManager {
    public float decreaseValue;

    protected override void triggerEnter(Collider hit)
    {
        CharacterLifeController.lifeCharacterReference.decLife(decreaseValue);
    }

    protected override void initialize ()
    {
    }
}
