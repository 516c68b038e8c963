/*
 * Runs a defensive mission driven by kill count rather than time. Step 1 shows a paused intro with
 * spawning off, step 2 resumes, step 3 polls about once per second, and step 4 records objectives
 * and opens the completion dialog. The poll raises spawn settings at dead-zombie thresholds (0, 75
 * and 130), stops spawning at 140 kills and waits for the scene to be cleared before scheduling
 * step 4. If fewer than two barriers remain before completion, it jumps to step 9, which shows a
 * death message; step 10 finalizes the scene out of time. Player death resets step to 0 and stops
 * both sounds.
 */
using UnityEngine;

public class MissionStepsDefensiveThree : StepManager
{
    public TRANSLATABLE_TERMS [] beginMessage;
    public TRANSLATABLE_TERMS[] spawnLevel1Message;
    public TRANSLATABLE_TERMS [] spawnLevel3Message;
    public TRANSLATABLE_TERMS[] killRemainderMessage;
    public TRANSLATABLE_TERMS[] completeMessage;
    public TRANSLATABLE_TERMS[] barrierDestroyedMessage;
    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroySpawnLevel1Message = 5;
    public float timeToDestroySpawnLevel3Message = 5;
    public float timeToDestroyKillRemainderMessage = 5;
    public float timeToDestroyCompleteMessage = 5;
    public float timeToDestroyBarrierDestroyedMessage = 5;
    public GameObject leftBarrier;
    public GameObject rightBarrier;
    public GameObject topBarrier;
    public GameObject bottomBarrier;
    public ApplyVolumeSound backgroundSound;
    public ApplyVolumeSound alertZombieSound;
    public GameObject completedMissionDialog;
    public TRANSLATABLE_TERMS[] deadMessage;
    public float timeToDestroyDeadMessage = 5;

    private readonly float UPDATE_TIME = 1.0f;
    private readonly int SPAWN_LVL_1 = 0;
    private readonly int SPAWN_LVL_2 = 75;
    private readonly int SPAWN_LVL_3 = 130;
    private readonly int END_MISSION = 140;

    /// <summary>
    /// Starts at 4, one per barrier field; the first check that sees a lower count shows the
    /// destroyed message.
    /// </summary>
    private int lastIntactsBarriers = 4;
    private float auxTime;
    /// <summary>
    /// Set once the scene is cleared after the kill target; from then on, barrier losses neither
    /// fail the mission nor show messages.
    /// </summary>
    private bool completedMission = false;
    /// <summary>
    /// Latch for the spawn phases (1–3) and the end states (21, 22), so each phase's settings and
    /// messages apply once.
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
            case 9:
                failGame();
                break;
            case 10:
                finalizeSceneFail();
                break;
        }
    }

    protected override void stepUpdate()
    {
        if (!CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            step = 0;
            backgroundSound.stopAudio();
            alertZombieSound.stopAudio();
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
        SpawnController.reference.setEnable(false);
        backgroundSound.playAudio(2);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        auxByte = 0;
        auxTime = UPDATE_TIME;
        applyDelayNextStep(10);
    }

    private void checkSpawnLevel()
    {
        auxTime -= Time.deltaTime;
        if (auxTime < 0f)
        {
            auxTime = UPDATE_TIME;
            // The failure test comes first and the branches exclude each other, so a check that
            // fails the mission or reports a barrier loss skips the spawn update until the next
            // second.
            if (countIntactBarriers() < 2 && !completedMission)
            {
                // Forcing step to 8 makes the following nextStep land on case 9, failGame, and
                // skips the normal step-4 completion.
                step = 8;
                lastIntactsBarriers = countIntactBarriers();
                nextStep();
            }
            else if (lastIntactsBarriers != countIntactBarriers() && !completedMission)
            {
                lastIntactsBarriers = countIntactBarriers();
                showGuideDialog(barrierDestroyedMessage, false, timeToDestroyBarrierDestroyedMessage);
            }
            else
            {
                int deadZoobies = SceneController.instance.stats.countDeadZoobies;
                // SPAWN_LVL_1 is 0, so this holds for any non-negative count. Tracing the
                // thresholds: 40 kills gives level 1, 100 gives level 2, 135 gives level 3, and
                // 140 or more stops spawning.
                if (deadZoobies >= SPAWN_LVL_1)
                {
                    if (deadZoobies < SPAWN_LVL_2)
                    {
                        setSpawnLevel1();
                    }
                    else if (deadZoobies < SPAWN_LVL_3)
                    {
                        setSpawnLevel2();
                    }
                    else if (deadZoobies < END_MISSION)
                    {
                        setSpawnLevel3();
                    }
                    else
                    {
                        SpawnController.reference.setEnable(false);
                        // Spawning is switched off on every check past the target, and the zombies
                        // still in the scene decide what follows.
                        int remainderZombies = (int) SpawnController.reference.getActualZombiesScene();
                        // While zombies remain, the reminder shows once (auxByte 21). When the
                        // count reaches 0, the completion branch runs once (auxByte 22) and
                        // schedules step 4 after the message's display time.
                        if (remainderZombies > 0 && auxByte != 21)
                        {
                            auxByte = 21;
                            showGuideDialog(killRemainderMessage, false, timeToDestroyKillRemainderMessage);
                        }
                        else if (remainderZombies < 1 && auxByte != 22)
                        {
                            auxByte = 22;
                            completedMission = true;
                            showGuideDialog(completeMessage, false, timeToDestroyCompleteMessage);
                            applyDelayNextStep(timeToDestroyCompleteMessage);
                            backgroundSound.stopAudio(6f);
                            alertZombieSound.stopAudio(2f);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Level 1 allows 5–15 zombies with delay 2 and concentration 8–10, and announces the wave with
    /// the alert sound.
    /// </summary>
    private void setSpawnLevel1()
    {
        if (auxByte != 1)
        {
            auxByte = 1;
            SpawnController.reference.setEnable(true);
            SpawnController.reference.setMaxZombiesScene(15);
            SpawnController.reference.setMinZombiesScene(5);
            SpawnController.reference.setDelaySpawn(2f);
            SpawnController.reference.setMaxConcentrate(10);
            SpawnController.reference.setMinConcentrate(8);
            showGuideDialog(spawnLevel1Message, false, timeToDestroySpawnLevel1Message);
            alertZombieSound.playAudio(0.5f);
        }
    }

    private void setSpawnLevel2()
    {
        if (auxByte != 2)
        {
            auxByte = 2;
            SpawnController.reference.setEnable(true);
            SpawnController.reference.setMaxZombiesScene(17);
            SpawnController.reference.setMinZombiesScene(7);
            SpawnController.reference.setDelaySpawn(1.5f);
            SpawnController.reference.setMaxConcentrate(8);
            SpawnController.reference.setMinConcentrate(4);
        }
    }

    /// <summary>
    /// Level 3 eases off as kills near END_MISSION: up to 10 zombies with no minimum, delay 3 and
    /// concentration 2–3.
    /// </summary>
    private void setSpawnLevel3()
    {
        if (auxByte != 3)
        {
            auxByte = 3;
            SpawnController.reference.setEnable(true);
            SpawnController.reference.setMaxZombiesScene(10);
            SpawnController.reference.setMinZombiesScene(0);
            SpawnController.reference.setDelaySpawn(3f);
            SpawnController.reference.setMaxConcentrate(3);
            SpawnController.reference.setMinConcentrate(2);
            showGuideDialog(spawnLevel3Message, false, timeToDestroySpawnLevel3Message);
        }
    }

    /// <summary>
    /// Counts barriers that still exist; destroyed GameObjects compare equal to null in Unity, and
    /// fewer than 2 fails the mission in checkSpawnLevel.
    /// </summary>
    private int countIntactBarriers()
    {
        int intacts = 0;
        if (rightBarrier != null)
        {
            intacts++;
        }
        if (leftBarrier != null)
        {
            intacts++;
        }
        if (topBarrier != null)
        {
            intacts++;
        }
        if (bottomBarrier != null)
        {
            intacts++;
        }
        return intacts;
    }

    private void finalizeMission()
    {
        checkObjectives();
        Instantiate(completedMissionDialog);
    }

    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        // Secondary objectives here start at index 0: 0 for all four barriers surviving, 1 for
        // life within 0.1 of 100, and 2 for a timePlayed under 240.
        if (rightBarrier != null && leftBarrier != null && topBarrier != null && bottomBarrier != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }

        if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if (SceneController.instance.stats.timePlayed < 240)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    /// <summary>
    /// Reached only through the barrier-loss path in checkSpawnLevel; it shows the death message
    /// with the same flag as the intro message.
    /// </summary>
    private void failGame()
    {
        showGuideDialog(deadMessage, true, timeToDestroyDeadMessage);
    }

    /// <summary>
    /// Records the OUT_TIME save mode before finalizeScene, then stops both sounds.
    /// </summary>
    private void finalizeSceneFail()
    {
        SceneController.instance.saveMode = SceneController.SAVE_MODE.OUT_TIME;
        SceneController.instance.finalizeScene();
        backgroundSound.stopAudio();
        alertZombieSound.stopAudio();
    }
}
