/*
 * Scales an AudioSource's volume by the player's sound settings and by an optional fade, and ties
 * its pitch to the game's time scale and pause state. Awake records the source's authored volume
 * and pitch as base values. Each Update advances any running fade, sets the pitch, then recomputes
 * volume when settings changed or effects are on. Volume is always the base volume times the fade
 * alpha times the settings level for the sound's category. The play, pause and stop overloads that
 * take a time start a fade; a deferred pause or stop runs only when that fade ends.
 */
using UnityEngine;

public class ApplyVolumeSound : MonoBehaviour
{
    public SOUND_TYPE soundType;
    public bool hasEffects;

    /// <summary>
    /// Base volume before fade and settings scaling, taken from the AudioSource in Awake or from
    /// setVolume.
    /// </summary>
    float volume;
    protected AudioSource audio;
    float initialPitch;

    protected enum ACTION_AFTER_FADE { PLAY, PAUSE, STOP, NONE};

    enum FADE_TYPE { FADE_IN, FADE_OUT };

    bool hasFade = false;
    FADE_TYPE typeFade;
    protected ACTION_AFTER_FADE actionFade = ACTION_AFTER_FADE.NONE;
    /// <summary>
    /// During a fade-in this counts up from 0 as elapsed time; during a fade-out it counts down
    /// from the fade length as time left.
    /// </summary>
    float countTime = 0;
    float timeFade = 0;
    /// <summary>
    /// Fade multiplier in the range 0..1; it multiplies the base volume in fadeVolume.
    /// </summary>
    float alpha = 1;

	protected bool hasSceneController;

    /// <summary>
    /// Once a sustained fade has run, alpha is no longer reset to 1 when no fade is active, so a
    /// finished sustained fade-out stays silent; nothing in this class clears the flag.
    /// </summary>
    bool dontChangeAlpha;

    /// <summary>
    /// Reads the authored volume and pitch before calculateVolume overwrites the source's volume,
    /// so later recalculations always start from the authored base.
    /// </summary>
    private void Awake()
    {
        audio = GetComponent<AudioSource>();
        volume = audio.volume;
        initialPitch = audio.pitch;

        calculateVolume();
    }

    // Use this for initialization
	protected virtual void Start () {
		if(SceneController.instance != null)
			hasSceneController = true;
	}

    protected virtual void Update()
    {
        processEffects();

		// With a scene controller, a paused scene freezes playback by setting pitch to 0;
		// otherwise the pitch follows Time.timeScale, so a 0.5 time scale halves the authored
		// pitch.
		if(hasSceneController)
		{
			if(SceneController.instance.isPaused())
			{
				audio.pitch = 0;
			}
			else
			{
                audio.pitch = initialPitch * Time.timeScale;
			}
		}
		else
		{
            audio.pitch = initialPitch * Time.timeScale;
		}

		// The volume is recomputed only while the settings flag is raised or effects are on; a
		// fade needs hasEffects so its changing alpha reaches the source each frame.
		if(SettingsController.instance.isChange() || hasEffects)
		{
			calculateVolume();
		}
    }

	protected void calculateVolume()
	{
		Config.ConfigurationData data = SettingsController.instance.getSettingsData();

        AudioSource a = audio;

        if(!data.isDisableSound())
		{
			// Sound types other than Background and FX leave the source volume unchanged.
			switch(soundType)
			{
			case SOUND_TYPE.Background:
				a.volume = fadeVolume()*data.getSoundBackground();
				break;
			case SOUND_TYPE.FX:
                    a.volume = fadeVolume() * data.getSoundFX();
				break;
			}
		}
		else
		{
			a.volume = 0;
		}
	}

    protected void processEffects()
    {
        // A fade advances only when hasEffects is set; otherwise hasFade stays true and any
        // deferred pause or stop never runs.
        if (hasFade && hasEffects)
        {
            alpha = 0;
            
            switch(typeFade)
            {
                case FADE_TYPE.FADE_IN:
                    countTime += getUnscaledDeltaTime();
                    // Example: with a 2 s fade and 1 s elapsed, alpha is 0.5. With a zero fade
                    // time the first frame gives an infinite ratio, which clamps to 1 and ends the
                    // fade.
                    alpha = countTime / timeFade;
                    if (alpha > 1)
                    {
                        alpha = 1;
                        hasFade = false;
                    }
                break;
                case FADE_TYPE.FADE_OUT:
                countTime -= getUnscaledDeltaTime();
                    alpha = countTime / timeFade;
                    if (alpha < 0)
                    {
                        alpha = 0;
                        hasFade = false;
                    }
                break;
            }

            // After the fade ends, a pending PAUSE or STOP is applied; PLAY needs no further step,
            // since playback already started when the fade began.
            if(!hasFade)
            {
                switch(actionFade)
                {
                    case ACTION_AFTER_FADE.PAUSE:
                        audio.Pause();
                    break;
                    case ACTION_AFTER_FADE.STOP:
                        audio.Stop();
                    break;
                }
                actionFade = ACTION_AFTER_FADE.NONE;
            }

        }else if(!dontChangeAlpha)
            alpha = 1;
    }

	public void setAudioClip(AudioClip clip)
	{
		audio.clip = clip;
	}

	public AudioClip getAudioClip()
	{
		return audio.clip;
	}

    public void playAudio()
    {
        if(audio.enabled)
            audio.Play();
    }

    public void playAudio(float fadeIn)
    {
        if (audio.enabled)
        {
            // The fade is set up before Play, so the first processed frame starts at a low alpha
            // rather than at full volume.
            runFadeIn(fadeIn, ACTION_AFTER_FADE.PLAY);
            audio.Play();
        }
    }

    public void pauseAudio()
    {
        audio.Pause();
    }

    public void pauseAudio(float fadeOut)
    {
        runFadeOut(fadeOut, ACTION_AFTER_FADE.PAUSE);
    }

    public void stopAudio()
    {
        audio.Stop();
    }

    public void stopAudio(float fadeOut)
    {
        runFadeOut(fadeOut, ACTION_AFTER_FADE.STOP);
    }

    public AudioSource getAudioSource()
    {
        return audio;
    }

	public void setVolume(float newVolume)
	{
		volume = newVolume;
		calculateVolume ();
	}

    void runFadeIn(float time, ACTION_AFTER_FADE Aaf)
    {
        hasFade = true;
        actionFade = Aaf;
        countTime = 0;
        timeFade = time;
        typeFade = FADE_TYPE.FADE_IN;
    }

    void runFadeOut(float time, ACTION_AFTER_FADE Aaf)
    {
        hasFade = true;
        actionFade = Aaf;
        countTime = time;
        timeFade = time;
        typeFade = FADE_TYPE.FADE_OUT;
    }

    float fadeVolume()
    {
        return volume * alpha;
    }

    public void playAudioSustained(float fadeIn)
    {
        if (audio.enabled)
        {
            runFadeInSustained(fadeIn, ACTION_AFTER_FADE.PLAY);
            // UnPause resumes from the paused position instead of restarting the clip as Play
            // would.
            audio.UnPause();
        }
    }

    public void pauseAudioSustained(float fadeOut)
    {
        runFadeOutSustained(fadeOut, ACTION_AFTER_FADE.PAUSE);
    }

    void runFadeInSustained(float time, ACTION_AFTER_FADE Aaf)
    {
        // If a fade is already running, countTime is kept so the fade-in continues from the
        // current level; example: a 1.5 s fade-out with 0.9 s left reverses and climbs from alpha
        // 0.6.
        if (!hasFade)
            countTime = 0;

        hasFade = true;
        actionFade = Aaf;
        timeFade = time;
        typeFade = FADE_TYPE.FADE_IN;
        dontChangeAlpha = true;
    }

    void runFadeOutSustained(float time, ACTION_AFTER_FADE Aaf)
    {
        // countTime is capped at the new fade length, so a fade-out interrupting a fade-in starts
        // from the level already reached; example: 0.6 s into a 1.5 s fade-in, the fade-out starts
        // at alpha 0.4.
        if (hasFade)
        {
            if (countTime > time)
                countTime = time;
        }
        else
            countTime = time;

        hasFade = true;
        actionFade = Aaf;
        timeFade = time;
        typeFade = FADE_TYPE.FADE_OUT;
        dontChangeAlpha = true;
    }

    float getUnscaledDeltaTime()
    {
        // Frames longer than a third of a second use fixedDeltaTime instead, so a single long
        // hitch cannot jump a fade most of the way in one step.
        return Time.unscaledDeltaTime > 1.0f / 3.0f ? Time.fixedDeltaTime : Time.unscaledDeltaTime;
    }
}
