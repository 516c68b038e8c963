/*
 * Plays the AudioSource on this GameObject whenever a collider with the configured tag enters.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Play Audio")]
public class PlaySoundTrigger : TriggerManager {

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
		GetComponent<AudioSource>().Play();
    }

    #endregion
}
