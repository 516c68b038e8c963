/*
 * Plays audio on each qualifying entry, first swapping in clip when one is set; otherwise the
 * source's current clip plays.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Play Clip Audio")]
public class PlayAudioTrigger : TriggerManager {
    public AudioSource audio;
    public AudioClip clip ;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
        if (clip != null) {
            audio.clip = clip;
        }
        audio.Play();
    }

    protected override void initialize ()
    {
    }
    #endregion
}
