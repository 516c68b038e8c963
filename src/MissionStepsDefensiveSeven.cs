/*
 * Runs a defence mission whose difficulty follows the kill count, as a step machine on the base
 * class's step field. stepAction does the one-off work of steps 1, 2, 4 and 9, and stepUpdate
 * calls checkSpawnLevel every frame during step 3. Step 1 pauses play for the opening dialog, and
 * step 2 resumes play and schedules step 3. Step 3 retunes SpawnController for each kill band
 * until 230 kills schedule step 4, which scores the objectives. Losing a barrier, or missing 130
 * kills within 240 seconds, sets step 8 so that the next advance runs failMission.
 */
using UnityEngine;

public class MissionStepsDefensiveSeven : StepManager
{
    public TRANSLATABLE_TERMS[] beginMessage;
    public GameObject topBarrier;
    public GameObject bottomBarrier;
    public TRANSLATABLE_TERMS[] hardMessage;
    public TRANSLATABLE_TERMS[] expertMessage;
    public TRANSLATABLE_TERMS[] completedMessage;
    public TRANSLATABLE_TERMS[] barrierFailMessage;
    public TRANSLATABLE_TERMS[] objectiveFailMessage;
    public TRANSLATABLE_TERMS[] arrivingMessage;
    public TRANSLATABLE_TERMS[] quietMessage;
    public ApplyVolumeSound backgrundSound;
    public ApplyVolumeSound alertZombieSound;
    public ApplyVolumeSound actionBackground;
    public ApplyVolumeSound zombieNearSound;

    public GameObject completedDialog;

    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroyHardMessage = 5;
    public float timeToDestroyExpertMessage = 5;
    public float timeToDestroyCompletedMessage = 5;
    public float timeToDestroyBarrierFailMessage = 5;
    public float timeToDestroyObjectiveFailMessage = 5;
    public float timeToDestroyArrivingMessage = 5;
    public float timeToDestroyQuietMessage = 5;

    /// <summary>
    /// auxTime counts down to the next checkSpawnLevel pass; auxByte holds the number of the kill
    /// band last applied, 0 for none.
    /// </summary>
    float auxTime;
    private byte auxByte;
    private readonly float UPDATE_TIME = 1f;

    protected override void stepAction()
    {
        switch (this.step)
        {
            case 1:
                this.showBeginMessage();
                break;
            case 2:
                this.resumeGame();
                break;
            case 4:
                this.finalizeMission();
                break;
            case 9:
                this.failMission();
                break;
        }
    }

    protected override void stepUpdate()
    {
        // A dead player drops the machine to step 0, which no case handles, and the loop sounds
        // are cut; this repeats on every frame while the player is dead.
        if (!CharacterLifeController.lifeCharacterReference.iAmAlive()) {
            this.step = 0;
            this.alertZombieSound.stopAudio();
            this.backgrundSound.stopAudio();
            this.actionBackground.stopAudio();
            this.zombieNearSound.stopAudio();
        }

        switch (this.step)
        {
            case 3:
                this.checkSpawnLevel();
                break;
        }
    }

    

    /// <summary>
    /// Advances one step per call, whatever the current step; nothing else in this class moves
    /// steps 1 or 8 on.
    /// </summary>
    public override void notify()
    {
        this.nextStep();
    }

    private void showBeginMessage()
    {
        backgrundSound.playAudio(2);
        SceneController.instance.pauseGameWithoutTimeScale();
        this.showGuideDialog(this.beginMessage, true, timeToDestroyBeginMessage);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true,true,true,true,true);
        // auxTime 0 makes the first check run on the first frame of step 3, and auxByte 0 matches
        // no band, so whichever band the kill count is in applies its setup.
        this.auxByte = 0;
        this.auxTime = 0;
        applyDelayNextStep(15);
    }

    private void checkSpawnLevel()
    {
        // auxTime falls by the frame time, and the body runs only once it drops below zero and
        // then reloads UPDATE_TIME, so the checks run about once a second.
        this.auxTime -= Time.deltaTime;

        if (!(this.auxTime < 0)) return;

        this.auxTime = this.UPDATE_TIME;
        // A destroyed barrier compares equal to null under Unity's overloaded ==, so losing either
        // one fails the mission; step 8 has no per-frame work, which ends these checks.
        if(topBarrier  == null || bottomBarrier == null)
        {
            step = 8;
            this.showGuideDialog(this.barrierFailMessage, true, timeToDestroyBarrierFailMessage);
            backgrundSound.stopAudio(6);
            actionBackground.stopAudio(6);
            alertZombieSound.stopAudio(6);
            zombieNearSound.stopAudio(6);
            return;
        }

        int countKills = SceneController.instance.stats.countDeadZoobies;
        
        // While the kill objective is unmet, 130 kills before 240 seconds of play complete it, and
        // reaching 240 seconds first fails the mission. Once it is done the block is skipped, so
        // 130 kills at 200 seconds, for example, lets play run past 240 seconds.
        if (!MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
        {
            if (SceneController.instance.stats.timePlayed < 240)
            {
                if (countKills >= 130)
                {
                    MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
                }
            }
            else
            {
                step = 8;
                this.showGuideDialog(this.objectiveFailMessage, true, timeToDestroyObjectiveFailMessage);
                backgrundSound.stopAudio(6);
                actionBackground.stopAudio(6);
                alertZombieSound.stopAudio(6);
                zombieNearSound.stopAudio(6);
                return;
            }
        }

        // Bands are tried in order and each fires once, when auxByte differs from its number. At
        // 40 kills the 36–70 band sets auxByte 3, applies the hard preset and plays the alert, and
        // later passes at 36–70 match no branch. A band that the count skips over never runs.
        if (UtilsClass.betweenComparision(0, 15, countKills) && this.auxByte != 1)
        {
            this.auxByte = 1;
            this.setEasySpawn();
            this.showGuideDialog(this.arrivingMessage, false, timeToDestroyArrivingMessage);
            zombieNearSound.playAudio(0.5f);
        }
        else if (UtilsClass.betweenComparision(16, 35, countKills) && this.auxByte != 2)
        {
            this.auxByte = 2;
            this.setNormalSpawn();
        }
        else if (UtilsClass.betweenComparision(36, 70, countKills) && this.auxByte != 3)
        {
            this.auxByte = 3;
            this.setHardSpawn();
            this.showGuideDialog(this.hardMessage, false, timeToDestroyHardMessage);
            alertZombieSound.playAudio(0.5f);
        }
        else if (UtilsClass.betweenComparision(71, 80, countKills) && this.auxByte != 4)
        {
            this.auxByte = 4;
            this.setNormalSpawn();
        }
        else if (UtilsClass.betweenComparision(81, 90, countKills) && this.auxByte != 5)
        {
            this.auxByte = 5;
            this.setEasySpawn();
            this.showGuideDialog(this.quietMessage, false, timeToDestroyQuietMessage);
        }
        else if (UtilsClass.betweenComparision(91, 110, countKills) && this.auxByte != 6)
        {
            this.auxByte = 6;
            this.setNormalSpawn();
        }
        else if (UtilsClass.betweenComparision(111, 210, countKills) && this.auxByte != 7)
        {
            this.auxByte = 7;
            this.setExpertSpawn();
            this.showGuideDialog(this.expertMessage, false, timeToDestroyExpertMessage);
			alertZombieSound.playAudio(0.5f);
			// This band swaps the background for the action track, and the 211–229 band swaps them
			// back.
			backgrundSound.pauseAudio(2);
			actionBackground.playAudio(4);
        }
        else if (UtilsClass.betweenComparision(211, 229, countKills) && this.auxByte != 8)
        {
            this.auxByte = 8;
            this.setEasySpawn();
			backgrundSound.playAudio(2);
			actionBackground.stopAudio(4);
        }
        else if (UtilsClass.betweenComparision(230, 9999, countKills) && this.auxByte != 9)
        {
            // Spawning stops and step 4 is scheduled after 1.2 times the completed message's time,
            // which is 6 with the default of 5, so the message shows before finalizeMission runs.
            this.auxByte = 9;
            this.disableSpawn();
            this.showGuideDialog(this.completedMessage, false, timeToDestroyCompletedMessage);
            applyDelayNextStep(timeToDestroyCompletedMessage * 1.2f);
            backgrundSound.stopAudio(6);
            actionBackground.stopAudio(6);
            alertZombieSound.stopAudio(6);
            zombieNearSound.stopAudio(6);
        }
    }

    /// <summary>
    /// Each preset calls setEnable(true) first, so applying one also restarts spawning. The presets
    /// differ only in counts and delay: easy keeps 2–11 zombies at delay 3, and expert allows 6–18
    /// at delay 1.8.
    /// </summary>
    private void setEasySpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(11);
        SpawnController.reference.setMinZombiesScene(2);
        SpawnController.reference.setDelaySpawn(3);
        SpawnController.reference.setMaxConcentrate(9);
        SpawnController.reference.setMinConcentrate(6);
    }

    private void setNormalSpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(11);
        SpawnController.reference.setMinZombiesScene(4);
        SpawnController.reference.setDelaySpawn(2.5f);
        SpawnController.reference.setMaxConcentrate(9);
        SpawnController.reference.setMinConcentrate(5);
    }

    private void setHardSpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(14);
        SpawnController.reference.setMinZombiesScene(5);
        SpawnController.reference.setDelaySpawn(2);
        SpawnController.reference.setMaxConcentrate(8);
        SpawnController.reference.setMinConcentrate(5);
    }

    private void setExpertSpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(18);
        SpawnController.reference.setMinZombiesScene(6);
        SpawnController.reference.setDelaySpawn(1.8f);
        SpawnController.reference.setMaxConcentrate(6);
        SpawnController.reference.setMinConcentrate(5);
    }

    private void disableSpawn()
    {
        SpawnController.reference.setEnable(false);
    }

    private void finalizeMission()
    {
        this.backgrundSound.stopAudio();

        // The objectives and completedDialog are applied only while the player is alive.
        if (CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            checkObjectives();
            Instantiate(completedDialog);
        }
    }

    /// <summary>
    /// Secondary 1 needs under 300 seconds of play. Secondary 2 needs each barrier's getLife() to
    /// be strictly above 80% of its life field; with life 500, both must exceed 400.
    /// </summary>
    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();
        if (SceneController.instance.stats.timePlayed < 300)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }
        BarrierController topBarrierController, bottomBarrierController;
        topBarrierController = topBarrier.GetComponent<BarrierController>();
        bottomBarrierController = bottomBarrier.GetComponent<BarrierController>();
        if((topBarrierController.life * 0.8f < topBarrierController.getLife())&&
           (bottomBarrierController.life * 0.8f < bottomBarrierController.getLife())){
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    private void failMission()
    {
        this.backgrundSound.stopAudio();

        if (CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            // saveMode is assigned first, so it is already OUT_TIME when finalizeScene runs.
            SceneController.instance.saveMode = SceneController.SAVE_MODE.OUT_TIME;
            SceneController.instance.finalizeScene();
        }
    }
}
