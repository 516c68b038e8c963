/*
 * On a qualifying entry, optionally swaps the clip on an ApplyVolumeSound and then plays, pauses
 * or stops it, passing timeEffect through.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Play Audio Effect")]
public class PlayAudioEffect : TriggerManager {
    public ApplyVolumeSound audioSound;
    public AudioClip audioClip ;
    public float timeEffect;
    public ACTION_PLAY_ENUM actionEffect;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
        // Leaving audioClip empty keeps whatever clip audioSound already has.
        if (audioClip != null) {
            audioSound.setAudioClip(audioClip);
        }
        switch (actionEffect) {
        case ACTION_PLAY_ENUM.PAUSE:
            audioSound.pauseAudio(timeEffect);
            break;
        case ACTION_PLAY_ENUM.PLAY:
            audioSound.playAudio(timeEffect);
            break;
        case ACTION_PLAY_ENUM.STOP:
            audioSound.stopAudio(timeEffect);
            break;
        }
    }

    protected override void initialize ()
    {
    }

    /// <summary>
    /// Also used by PlayAudioEffectNull; Unity stores the chosen value as its position, so
    /// reordering the values changes saved settings.
    /// </summary>
    public enum ACTION_PLAY_ENUM {
        PLAY,
        PAUSE,
        STOP
    }
    #endregion
}
