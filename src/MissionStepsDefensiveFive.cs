/*
 * Runs a timed defensive mission with a kill target. Steps 1 and 2 show a paused intro and then
 * resume with spawning off, step 3 polls about once per second, step 4 completes or fails the
 * mission, and step 5 ends the scene out of time. The step-3 poll reports barrier losses and
 * follows a fixed timeline of spawn presets keyed on timePlayed: normal, hard, normal, off, quiet,
 * hard, normal, expert, off. It switches from the background music to the action music for the
 * expert wave. Reaching 150 dead zombies sets primary objective 1. After
 * maxSecondsToFinalizeScene, that flag decides between showing the completion message and calling
 * nextStep at once. Death resets step to 0 and stops all three sounds.
 */
using UnityEngine;

public class MissionStepsDefensiveFive : StepManager
{
    public TRANSLATABLE_TERMS [] beginMessage;
    public TRANSLATABLE_TERMS [] messageFirstHard;
    public TRANSLATABLE_TERMS [] messageFirstExpert;
    public TRANSLATABLE_TERMS[] messageQuiet;
    public TRANSLATABLE_TERMS [] messageArrived;
    public TRANSLATABLE_TERMS [] messageCompleted;
    public TRANSLATABLE_TERMS [] messageFail;
    public TRANSLATABLE_TERMS [] messageBarrierDestroyed;
    public ApplyVolumeSound backgroundSound;
    public ApplyVolumeSound actionSound;
    public ApplyVolumeSound alertZombieSound;
    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroyMessageFirstHard = 5;
    public float timeToDestroyMessageFirstExpert = 5;
    public float timeToDestroyMessageQuiet = 5;
    public float timeToDestroyMessageArrived = 5;
    public float timeToDestroyMessageCompleted = 5;
    public float timeToDestroyMessageFail = 5;
    public float timeToDestroyMessageBarrierDestroyed = 5;
    public GameObject completedMissionDialog;
    public GameObject barrierBottom;
    public GameObject barrierRight;
    public GameObject barrierLeft;

    private readonly float UPDATE_TIME = 1.0f;

    /// <summary>
    /// Starts at 3, one per barrier field, so a barrier that is missing at the first check triggers
    /// the destroyed message once.
    /// </summary>
    private int lastCountBarriers = 3;
    private float auxTime;
    /// <summary>
    /// Holds the code of the timeline window last entered (1 to 10). Each window tests it, so its
    /// actions run once per entry.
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
            case 4:
                finalizeMission();
                break;
            case 5:
                failMission();
                break;
        }
    }

    protected override void stepUpdate()
    {
        if (CharacterLifeController.lifeCharacterReference.iAmAlive() == false)
        {
            step = 0;
            backgroundSound.stopAudio();
            alertZombieSound.stopAudio();
            actionSound.stopAudio();
            return;
        }

        switch (step)
        {
            case 3:
                checkWaves();
                break;
        }
    }

    public override void notify()
    {
        nextStep();
    }

    private void showBeginMessage()
    {
        SceneController.instance.pauseGameWithoutTimeScale();
        showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
        backgroundSound.playAudio(2);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        // Zero makes the first step-3 check run on the first update rather than a second later.
        auxTime = 0f;
        auxByte = 0;
        // Spawning stays off during the delay before step 3; the first poll then enables it
        // through the 0–60 s window.
        disableSpawn();
        applyDelayNextStep(10);
    }

    private void checkWaves()
    {
        auxTime -= Time.deltaTime;
        if (auxTime < 0f)
        {
            auxTime = UPDATE_TIME;
            if (lastCountBarriers != countIntactBarriers())
            {
                showGuideDialog(messageBarrierDestroyed, false, timeToDestroyMessageBarrierDestroyed);
                lastCountBarriers = countIntactBarriers();
            }

            float actualTime = SceneController.instance.stats.timePlayed;

            // Windows are tested in order, each with an auxByte guard, so only a window that
            // matches timePlayed and isn't yet latched fires. Example: at 65 s, after the 0–60 s
            // window latched 1, the first test fails on time. The second matches and latches 2,
            // which applies the hard preset with its message and alert.
            if (UtilsClass.betweenComparision(0.0f,60.0f, actualTime) && auxByte != 1)
            {
                auxByte = 1;
                setSpawnNormal();
            }
            else if (UtilsClass.betweenComparision(60.0f, 110.0f, actualTime) && auxByte != 2)
            {
                auxByte = 2;
                setSpawnHard();
                showGuideDialog(messageFirstHard, false, timeToDestroyMessageFirstHard);
                alertZombieSound.playAudio(0.5f);
            }
            else if (UtilsClass.betweenComparision(110.0f, 160.0f, actualTime) && auxByte != 3)
            {
                auxByte = 3;
                setSpawnNormal();
            }
            else if (UtilsClass.betweenComparision(160.0f, 175.0f, actualTime) && auxByte != 4)
            {
                auxByte = 4;
                disableSpawn();
            }
            else if (UtilsClass.betweenComparision(175.0f, 200.0f, actualTime) && auxByte != 5)
            {
                auxByte = 5;
                showGuideDialog(messageQuiet, false, timeToDestroyMessageQuiet);
            }
            else if (UtilsClass.betweenComparision(200.0f, 250.0f, actualTime) && auxByte != 6)
            {
                auxByte = 6;
                setSpawnHard();
                showGuideDialog(messageArrived, false, timeToDestroyMessageArrived);
                alertZombieSound.playAudio(0.5f);
            }
            else if (UtilsClass.betweenComparision(250.0f, 280.0f, actualTime) && auxByte != 7)
            {
                auxByte = 7;
                setSpawnNormal();
            }
            else if (UtilsClass.betweenComparision(280.0f, 345.0f, actualTime) && auxByte != 8)
            {
                auxByte = 8;
                setSpawnExpert();
                showGuideDialog(messageFirstExpert, false, timeToDestroyMessageFirstExpert);
                alertZombieSound.playAudio(0.5f);
                // Only the expert window swaps the music: the background pauses and the action
                // sound starts. The completion branch below plays the background again and stops
                // the action sound.
                backgroundSound.pauseAudio(2f);
                actionSound.playAudio(4f);
            }
            else if (UtilsClass.betweenComparision(345.0f, 360.0f, actualTime) && auxByte != 9)
            {
                auxByte = 9;
                disableSpawn();
            }
            else if (SceneController.instance.maxSecondsToFinalizeScene - actualTime < 0 && auxByte != 10 && MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
            {
                auxByte = 10;
                showGuideDialog(messageCompleted, false, timeToDestroyMessageCompleted);
                applyDelayNextStep(timeToDestroyMessageCompleted);
                backgroundSound.playAudio(2f);
                alertZombieSound.stopAudio(2);
                actionSound.stopAudio(4);
            }
            else if (SceneController.instance.maxSecondsToFinalizeScene - actualTime < 0 && !MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
            {
                nextStep();
                backgroundSound.stopAudio(2f);
                alertZombieSound.stopAudio(2);
                actionSound.stopAudio(4);
            }

            // Checked on every tick, independent of the timeline, so the kill target counts
            // whenever it is reached before the time-out checks. The flag test stops it being set
            // twice.
            if (SceneController.instance.stats.countDeadZoobies >= 150 && !MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
            {
                MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
            }
        }
    }

    /// <summary>
    /// Normal preset: 4–17 zombies in the scene, spawn delay 2.5 and concentration 6–10. The hard
    /// and expert presets below shorten the delay (1.2, then 0.7) and raise the minimum zombie
    /// count (6, then 13).
    /// </summary>
    private void setSpawnNormal()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(17);
        SpawnController.reference.setMinZombiesScene(4);
        SpawnController.reference.setDelaySpawn(2.5f);
        SpawnController.reference.setMaxConcentrate(10);
        SpawnController.reference.setMinConcentrate(6);
    }

    /// <summary>
    /// Hard preset, used at 60–110 s and 200–250 s, each time with an alert sound and a message.
    /// </summary>
    private void setSpawnHard()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(19);
        SpawnController.reference.setMinZombiesScene(6);
        SpawnController.reference.setDelaySpawn(1.2f);
        SpawnController.reference.setMaxConcentrate(7);
        SpawnController.reference.setMinConcentrate(4);
    }

    /// <summary>
    /// Expert preset, used once at 280–345 s; it has the highest minimum and maximum zombie counts
    /// of the three presets.
    /// </summary>
    private void setSpawnExpert()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(21);
        SpawnController.reference.setMinZombiesScene(13);
        SpawnController.reference.setDelaySpawn(0.7f);
        SpawnController.reference.setMaxConcentrate(9);
        SpawnController.reference.setMinConcentrate(5);
    }

    private void disableSpawn()
    {
        SpawnController.reference.setEnable(false);
    }

    /// <summary>
    /// Step 4 covers both outcomes. With primary objective 1 met, it records the objectives and
    /// opens the completion dialog; otherwise it shows the fail message with the same flag as the
    /// intro message.
    /// </summary>
    private void finalizeMission()
    {
        if (MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
        {
            checkObjectives();
            Instantiate(completedMissionDialog);
        }
        else
        {
            showGuideDialog(messageFail, true, timeToDestroyMessageFail);
        }
    }

    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        // Secondary objective 1 needs all three barriers to survive; objective 2 needs life within
        // 0.1 of 100.
        if (barrierRight != null && barrierLeft != null && barrierBottom != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if (UtilsClass.comparisonFloatValues(100, SceneController.instance.stats.life, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    /// <summary>
    /// Records the OUT_TIME save mode before finalizeScene, so the scene ends with that mode set.
    /// </summary>
    private void failMission()
    {
        SceneController.instance.saveMode = SceneController.SAVE_MODE.OUT_TIME;
        SceneController.instance.finalizeScene();
    }

    /// <summary>
    /// Counts barriers that still exist; destroyed GameObjects compare equal to null in Unity, so
    /// the result ranges from 3 down to 0.
    /// </summary>
    private int countIntactBarriers()
    {
        int count = 0;
        if (barrierBottom != null)
        {
            count++;
        }
        if (barrierLeft != null)
        {
            count++;
        }
        if (barrierRight != null)
        {
            count++;
        }
        return count;
    }
}
