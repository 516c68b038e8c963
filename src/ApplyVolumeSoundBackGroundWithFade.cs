/*
 * Background-music variant that waits until the banner manager no longer exists, then starts
 * playing if playAutomatic is set. On a scene pause it fades out and pauses, and on resume it
 * fades back in and continues from the paused position, using 1.5 s sustained fades. Unlike the
 * base class it never changes pitch.
 */
using UnityEngine;

public class ApplyVolumeSoundBackGroundWithFade : ApplyVolumeSound {

    bool canPlay;
    bool isPaused;

    public bool playAutomatic = true;

    static float FADE_IN_TIME = 1.5f;
    static float FADE_OUT_TIME = 1.5f;

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        if (canPlay)
        {
            processEffects();

            if (hasSceneController)
            {
                if (SceneController.instance.isPaused())
                {
                    // The pause fade starts only if the clip is playing and no other fade action
                    // is pending; isPaused makes it run once per pause.
                    if (!isPaused && audio.isPlaying && actionFade == ACTION_AFTER_FADE.NONE)
                    {
                        pauseAudioSustained(FADE_OUT_TIME);
                        isPaused = true;
                    }
                }
                else if (isPaused)
                {
                    playAudioSustained(FADE_IN_TIME);
                    isPaused = false;
                }
            }

            //Talvez possa mudar em tempo de execução, assim não podemso desconsiderar verificar isso.
            if (SettingsController.instance.isChange() || hasEffects)
            {
                calculateVolume();
            }
        }
        else if (InitialBannerManager.instance == null)
        {
            canPlay = true;

            if (playAutomatic)
                playAudio();

        }
    }

}
