/*
 * Drives the end of a kill-count mission from the dead-zombie counter in
 * SceneController.instance.stats. At exactly 60 kills it shows one timed message. At 115 or more
 * it shows the concluded message, swaps the action audio for background audio and disables
 * spawning. It then waits until that message times out or is gone, and on a later frame scores the
 * objectives, spawns initialBanner and destroys itself.
 */
using UnityEngine;

public class CheckFinishedMission : MonoBehaviour {

    public float timeToDestroy = 3;
    public float timeToDestroyConcludedMessage = 6;
    public GameObject initialBanner;
    public ApplyVolumeSound actionSound;
    public ApplyVolumeSound backgroundSound;
    public TRANSLATABLE_TERMS message;
    public TRANSLATABLE_TERMS concludedMessage;
    bool hasMessage;
    bool canShowMessage = true;
    bool canConcludedMessage = true;
    GameObject actualMessage;
    bool hasConcludedMessage;


	// Update is called once per frame
	void Update ()
    {
	    // This branch is tested first, so from 115 kills on the two mid-mission branches below are
	    // no longer reached.
	    if(SceneController.instance.stats.countDeadZoobies >= 115 )
        {
            if (canConcludedMessage)
            {
                if (!hasConcludedMessage)
                {
                    hasConcludedMessage = true;
                    actualMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(concludedMessage), null);
                    actionSound.stopAudio(4);
                    backgroundSound.playAudio(4);
                    SpawnController.reference.setEnable(false);
                }
                else
                {
                    // The field itself is counted down, and the message is dropped either when its
                    // time runs out or as soon as the dialog no longer exists.
                    timeToDestroyConcludedMessage -= Time.deltaTime;
                    if (timeToDestroyConcludedMessage < 0 || actualMessage == null)
                    {
                        Destroy(actualMessage);
                        canConcludedMessage = false;
                    }
                }
            }
            else
            {
                // Reached on the frame after canConcludedMessage is cleared.
                finalizeMission();
                Instantiate(initialBanner);
                Destroy(gameObject);
            }
           

        }else if(SceneController.instance.stats.countDeadZoobies == 60 && !hasMessage && canShowMessage)
        {
            // Equality is tested, so this fires only on a frame that sees the count at exactly 60,
            // and canShowMessage keeps it from firing twice.
            actualMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(message), null);
            hasMessage = true;
            canShowMessage = false;
        }else if (hasMessage)
        {
            timeToDestroy -= Time.deltaTime;
            if(timeToDestroy <= 0)
            {
                Destroy(actualMessage);
                hasMessage = false;
            }
            
        }
	}

    void finalizeMission()
    {
        MissionObjectives.instance.finishedMission();
        float seconds = 240;
        // Example: with maxSecondsToFinalizeScene 600 and timePlayed 300 the gap is 300, which
        // meets the 240-second threshold for secondary objective 0.
        float time = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);

        if (time >= seconds)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }
        if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }
        if(SceneController.instance.stats.countBulletsFired == 0)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }
}
