/*
 * Runs a timed defensive mission as a step machine. stepAction handles entry into steps 1 to 4: a
 * paused intro, resuming play, the enemies' arrival and the completion dialog. stepUpdate polls
 * step 3 about once per second, reports barrier losses and picks the spawn phase from
 * SceneController's timePlayed. Spawning is switched off shortly before 240 s and a quiet message
 * follows; 240–345 s uses the level-1 spawn settings; from 345 s spawning stays off until
 * maxSecondsToFinalizeScene is reached, and then the completion message shows and step 4 is
 * scheduled. The player's death resets step to 0 and stops both sounds.
 */
using UnityEngine;

public class MissionFourStepsDefensive : StepManager
{
    public TRANSLATABLE_TERMS [] beginMessage;
    public TRANSLATABLE_TERMS [] spawnLevel1Message;
    public TRANSLATABLE_TERMS[] barrierDestroyedMessage;
    public TRANSLATABLE_TERMS[] quietMessage;
    public TRANSLATABLE_TERMS[] completedMessage;
    public TRANSLATABLE_TERMS[] ArrivedMessage;
    public ApplyVolumeSound backgroundSound;
    public ApplyVolumeSound alertZombiesSound;
    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroySpawnLevel1Message = 5;
    public float timeToDestroyBarrierDestroyedMessage = 5;
    public float timeToDestroyQuietMessage = 5;
    public float timeToDestroyCompletedMessage = 5;
    public float timeToDestroyArrivedMessage = 5;
    public GameObject rightBarrier;
    public GameObject leftBarrier;
    public GameObject completedDialog;

    private readonly float SPAWN_LEVEL_1 = 240.0f;
    private readonly float SPAWN_LEVEL_2 = 345.0f;
    private readonly float END_MISSION = 360.0f;
    private readonly float UPDATE_TIME = 1.0f;

    /// <summary>
    /// Starts at 2, one per barrier field, so if either barrier is unassigned or already destroyed
    /// at the first check, the counts differ and the barrier-destroyed message shows once.
    /// </summary>
    private int lastIntactsBarriers = 2;
    private float auxTime;
    /// <summary>
    /// Phase latch for checkSpawnLevel: each phase writes its own code (10, 11, 1, 2, 20), so its
    /// one-off actions run once instead of on every check.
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
                step3Method();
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
            // With step at 0, neither switch matches, so no step logic runs after the player dies.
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
        SceneController.instance.pauseGameWithoutTimeScale();
        showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
        backgroundSound.playAudio(2);
        SpawnController.reference.setEnable(false);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        auxByte = 0;
        // Starting the countdown at a full UPDATE_TIME delays the first step-3 check by one
        // second.
        auxTime = UPDATE_TIME;
        applyDelayNextStep(10);
    }

    private void step3Method()
    {
        SpawnController.reference.setEnable(true);
        alertZombiesSound.playAudio(0.5f);
        showGuideDialog(ArrivedMessage, false, timeToDestroyArrivedMessage);
    }

    private void checkSpawnLevel()
    {
        // Counts down by Time.deltaTime and resets to UPDATE_TIME, so the body below runs about
        // once per second rather than on every call.
        auxTime -= Time.deltaTime;
        if (auxTime < 0f)
        {
            auxTime = UPDATE_TIME;
            if (lastIntactsBarriers != countIntactsBarrier())
            {
                showGuideDialog(barrierDestroyedMessage, false, timeToDestroyBarrierDestroyedMessage);
                // Losing both barriers within the same second changes the count once, which gives
                // a single message.
                lastIntactsBarriers = countIntactsBarrier();
            }
            float actualTime = SceneController.instance.stats.timePlayed;
            // The window 205–215 s (240 − 35 to 240 − 25) turns spawning off once. At 210 s with
            // auxByte 0 this branch sets 10, and later checks in the same window match no branch.
            if (UtilsClass.betweenComparision(SPAWN_LEVEL_1 - 35f, SPAWN_LEVEL_1 - 25f, actualTime) && auxByte != 10)
            {
                auxByte = 10;
                SpawnController.reference.setEnable(false);
            }
            else if (UtilsClass.betweenComparision(SPAWN_LEVEL_1 - 25f, SPAWN_LEVEL_1, actualTime) && auxByte != 11)
            {
                auxByte = 11;
                showGuideDialog(quietMessage, false, timeToDestroyQuietMessage);
            }
            else if (actualTime >= SPAWN_LEVEL_1)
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
                    showGuideDialog(completedMessage, false, timeToDestroyCompletedMessage);
                    // Delays the move to step 4 by the message's display time; auxByte 20 keeps
                    // later checks from scheduling it again.
                    applyDelayNextStep(timeToDestroyCompletedMessage);
                    alertZombiesSound.stopAudio(2);
                    backgroundSound.stopAudio(6);
                }
            }
        }
    }

    /// <summary>
    /// Enables the spawner with the level-1 limits (8–20 zombies, concentration 5–6, delay 1.5) and
    /// announces the wave; the auxByte check applies this once on entry.
    /// </summary>
    private void setSpawnLevel1()
    {
        if (auxByte != 1)
        {
            auxByte = 1;
            SpawnController.reference.setEnable(true);
            SpawnController.reference.setMaxZombiesScene(20);
            SpawnController.reference.setMinZombiesScene(8);
            SpawnController.reference.setDelaySpawn(1.5f);
            SpawnController.reference.setMaxConcentrate(6);
            SpawnController.reference.setMinConcentrate(5);

            showGuideDialog(spawnLevel1Message, false, timeToDestroySpawnLevel1Message);
            alertZombiesSound.playAudio(0.5f);
        }
    }

    private void setSpawnLevel2()
    {
        if (auxByte != 2)
        {
            auxByte = 2;
            SpawnController.reference.setEnable(false);
        }
    }

    private void finalizeMission()
    {
        backgroundSound.stopAudio();
        alertZombiesSound.stopAudio();
        checkObjectives();
        Instantiate(completedDialog);
    }

    /// <summary>
    /// Records the mission as finished. Secondary objective 1 is set when both barriers still
    /// exist, and objective 2 when life is within 0.1 of 100.
    /// </summary>
    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        if (rightBarrier != null && leftBarrier != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    /// <summary>
    /// Counts barriers not yet destroyed; a destroyed GameObject compares equal to null in Unity,
    /// so the result falls from 2 toward 0 as barriers are lost.
    /// </summary>
    private int countIntactsBarrier()
    {
        int barriers = 0;
        if (rightBarrier != null)
        {
            barriers++;
        }
        if (leftBarrier != null)
        {
            barriers++;
        }
        return barriers;
    }
}
