/*
 * Performs the same clip swap and play, pause or stop as PlayAudioEffect, but fires once, when
 * objectNull stops existing, instead of on a trigger.
 */
using UnityEngine;

public class PlayAudioEffectNull : MonoBehaviour {
    public GameObject objectNull;
    public ApplyVolumeSound audioSound;
    public AudioClip audioClip ;
    public float timeEffect;
    public PlayAudioEffect.ACTION_PLAY_ENUM actionEffect;

    private void Update()
    {
        // Checked every frame; Unity's null check is also true for a destroyed object, and an
        // unassigned objectNull fires on the first frame.
        if (objectNull == null)
        {
            if (audioClip != null)
            {
                audioSound.setAudioClip(audioClip);
            }
            switch (actionEffect)
            {
                case PlayAudioEffect.ACTION_PLAY_ENUM.PAUSE:
                    audioSound.pauseAudio(timeEffect);
                    break;
                case PlayAudioEffect.ACTION_PLAY_ENUM.PLAY:
                    audioSound.playAudio(timeEffect);
                    break;
                case PlayAudioEffect.ACTION_PLAY_ENUM.STOP:
                    audioSound.stopAudio(timeEffect);
                    break;
            }
            Destroy(this);
        }
    }
}
