/*
 * Runs a timed defensive mission with four barriers. Step 1 disables spawning and shows a paused
 * intro, step 2 resumes, and step 3 enables spawning with an arrival alert and then polls about
 * once per second. Step 4 stops the sounds, records objectives and opens the completion dialog.
 * The poll reports barrier losses and, from 150 s of timePlayed, applies the level-1 spawn
 * settings. At 282 s it turns spawning off with a message, and after maxSecondsToFinalizeScene it
 * shows the completion message and schedules step 4. Player death resets step to 0 and stops both
 * sounds.
 */
using UnityEngine;

public class MissionStepsDefensiveTwo : StepManager
{
    public TRANSLATABLE_TERMS [] beginMessage;
    public TRANSLATABLE_TERMS [] messageSpawnLvl1;
    public TRANSLATABLE_TERMS [] messageSpawnLvl2;
    public TRANSLATABLE_TERMS [] messageArrived;
    public TRANSLATABLE_TERMS [] messageCompleted;
    public TRANSLATABLE_TERMS [] messageBarrierDestroyed;
    public ApplyVolumeSound backgroundSound;
    public ApplyVolumeSound alertZombiesSound;
    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroyMessageSpawnLvl1 = 5;
    public float timeToDestroyMessageSpawnLvl2 = 5;
    public float timeToDestroyMessageArrived = 5;
    public float timeToDestroyMessageCompleted = 5;
    public float timeToDestroyMessageBarrierDestroyed = 5;
    public GameObject barrier1;
    public GameObject barrier2;
    public GameObject barrier3;
    public GameObject barrier4;
    public GameObject completedMissionDialog;

    private readonly float UPDATE_TIME = 1.0f;
    private readonly float SPAWN_LEVEL_1 = 150.0f;
    private readonly float SPAWN_LEVEL_2 = 282.0f;

    /// <summary>
    /// Starts at 4 to match the four barrier fields, so a barrier that is missing at the first
    /// check shows the destroyed message once.
    /// </summary>
    private int lastCountIntactBarrier = 4;
    private float auxTime;
    /// <summary>
    /// Latch codes 1, 2 and 20 mark the phase last applied, so settings and messages aren't
    /// repeated on later checks.
    /// </summary>
    private byte auxByte;

    protected override void stepAction()
    {
        switch (step)
        {
            case 1:
                showBeginMessage();
                break;
            case 2:
                resumeGame();
                break;
            case 3:
                step3Start();
                break;
            case 4:
                finalizeMission();
                break;
        }
    }

    protected override void stepUpdate()
    {
        if (!CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            step = 0;
            backgroundSound.stopAudio();
            alertZombiesSound.stopAudio();
            return;
        }

        switch (step)
        {
            case 3:
                checkSpawnLevel();
                break;
        }
    }

    public override void notify()
    {
        nextStep();
    }

    private void showBeginMessage()
    {
        // Spawning is turned off before the pause and stays off until step3Start, so no zombies
        // spawn during the intro and the delay that follows.
        SpawnController.reference.setEnable(false);
        SceneController.instance.pauseGameWithoutTimeScale();
        showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
        backgroundSound.playAudio(2);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        auxTime = UPDATE_TIME;
        auxByte = 0;
        applyDelayNextStep(10);
    }

    private void step3Start()
    {
        // The spawner runs from here with whatever settings it already has; checkSpawnLevel
        // changes them only from 150 s on.
        SpawnController.reference.setEnable(true);
        showGuideDialog(messageArrived, false, timeToDestroyMessageArrived);
        alertZombiesSound.playAudio(0.5f);
    }

    private void checkSpawnLevel()
    {
        auxTime -= Time.deltaTime;
        if (auxTime < 0)
        {
            auxTime = UPDATE_TIME;

            if (lastCountIntactBarrier != countIntactsBarrier())
            {
                lastCountIntactBarrier = countIntactsBarrier();
                showGuideDialog(messageBarrierDestroyed, false, timeToDestroyMessageBarrierDestroyed);
            }
            float actualTime = SceneController.instance.stats.timePlayed;
            // Before 150 s the poll only reports barrier losses. Example: at 200 s level 1 applies
            // once, and at 290 s spawning stops, provided that is still before
            // maxSecondsToFinalizeScene. Once that limit is reached, the completion branch runs
            // once.
            if (actualTime >= SPAWN_LEVEL_1)
            {
                if (actualTime < SPAWN_LEVEL_2)
                {
                    setSpawnLevel1();
                }
                else if (SceneController.instance.maxSecondsToFinalizeScene - actualTime > 0)
                {
                    setSpawnLevel2();
                }
                else if (auxByte != 20)
                {
                    auxByte = 20;
                    showGuideDialog(messageCompleted, false, timeToDestroyMessageCompleted);
                    applyDelayNextStep(timeToDestroyMessageCompleted);
                    // Passes the completion message's display time to the background stop, the
                    // same value that delays step 4.
                    backgroundSound.stopAudio(timeToDestroyMessageCompleted);
                    alertZombiesSound.stopAudio(0.5f);
                }
            }
        }
    }

    /// <summary>
    /// Changes the limits without calling setEnable and relies on the spawner enabled in
    /// step3Start.
    /// </summary>
    private void setSpawnLevel1()
    {
        if (auxByte != 1)
        {
            auxByte = 1;

            SpawnController.reference.setMaxZombiesScene(15);
            SpawnController.reference.setMinZombiesScene(6);
            SpawnController.reference.setDelaySpawn(2);
            SpawnController.reference.setMaxConcentrate(6);
            SpawnController.reference.setMinConcentrate(2);

            showGuideDialog(messageSpawnLvl1, false, timeToDestroyMessageSpawnLvl1);
        }
    }

    private void setSpawnLevel2()
    {
        if (auxByte != 2)
        {
            auxByte = 2;
            SpawnController.reference.setEnable(false);
            showGuideDialog(messageSpawnLvl2, false, timeToDestroyMessageSpawnLvl2);
        }
    }

    /// <summary>
    /// Counts barriers that still exist; destroyed GameObjects compare equal to null in Unity, so
    /// the result ranges from 4 down to 0.
    /// </summary>
    private int countIntactsBarrier()
    {
        int barriers = 0;
        if (barrier1 != null)
        {
            barriers++;
        }
        if (barrier2 != null)
        {
            barriers++;
        }
        if (barrier3 != null)
        {
            barriers++;
        }
        if (barrier4 != null)
        {
            barriers++;
        }
        return barriers;
    }

    private void finalizeMission()
    {
        backgroundSound.stopAudio();
        alertZombiesSound.stopAudio();
        checkObjectives();
        Instantiate(completedMissionDialog);
    }

    /// <summary>
    /// Secondary objective 1 needs all four barriers intact; objective 2 needs life within 0.1 of
    /// 100.
    /// </summary>
    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        if (barrier1 != null && barrier2 != null && barrier3 != null && barrier4 != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }
}
