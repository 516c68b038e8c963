/*
 * Runs a timed defence mission as a step machine on the base class's step field: stepAction
 * handles steps 1, 2, 4, 5 and 6, and stepUpdate calls checkSpawnLevel every frame during step 3.
 * After the paused opening dialog and the resume, checkSpawnLevel retunes SpawnController by
 * seconds played, watches three barriers and marks the kill objective at 140 kills. Once
 * timePlayed passes maxSecondsToFinalizeScene, step 4 either awards the objectives or, if the kill
 * objective is unmet, shows a failure notice and moves on to step 6. Losing two barriers goes
 * through steps 5 and 6 instead.
 */
using UnityEngine;


public class MissionStepsDefensiveSix : StepManager
{
    public TRANSLATABLE_TERMS[] beginMessage;
    public GameObject leftBarrier;
    public GameObject rightBarrier;
    public GameObject topBarrier;
    public GameObject completedDialog;
    public TRANSLATABLE_TERMS[] hardMessage;
    public TRANSLATABLE_TERMS[] barrierDestroyedMessage;
    public TRANSLATABLE_TERMS[] zombiesArrivedMessage;
    public TRANSLATABLE_TERMS[] quiet1Message;
    public TRANSLATABLE_TERMS[] quiet2Message;
    public TRANSLATABLE_TERMS[] expertMessage;
    public TRANSLATABLE_TERMS[] completedMessage;
	public ApplyVolumeSound backgroundSound;
	public ApplyVolumeSound actionSound;
	public ApplyVolumeSound alertZombiesSound;

    public TRANSLATABLE_TERMS[] failMessage;
    public TRANSLATABLE_TERMS[] failObjectiveMessage;

    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroyHardMessage = 5;
    public float timeToDestroyBarrierDestroyedMessage = 5;
    public float timeToDestroyZombiesArrivedMessage = 5;
    public float timeToDestroyQuiet1Message = 5;
    public float timeToDestroyQuiet2Message = 5;
    public float timeToDestroyExpertMessage = 5;
    public float timeToDestroyCompletedMessage = 5;
    public float timeToDestroyFailMessage = 5;
    public float timeToDestroyFailObjectiveMessage = 5;

    /// <summary>
    /// auxTime counts down to the next check pass, and auxByte holds the number of the time band
    /// last applied; lastCountBarriers starts at 3, the number of barrier fields.
    /// </summary>
    private float auxTime;
    private byte auxByte;
    private readonly float UPDATE_TIME = 1.0f;
    
    int lastCountBarriers = 3;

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
                showFailMessage();
                break;
            case 6:
                missionFailed();
                break;
        }
    }

    protected override void stepUpdate()
    {
        // A dead player drops the machine to step 0, which no case handles, and the sounds are cut
        // on every frame while the player is dead.
        if (!CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            this.step = 0;

            alertZombiesSound.stopAudio();
            backgroundSound.stopAudio();
            actionSound.stopAudio();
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
        this.showGuideDialog(this.beginMessage, true, timeToDestroyBeginMessage);
        backgroundSound.playAudio(2);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true,true);
        // Zeroing auxTime runs the first check on the first frame of step 3; auxByte 0 matches no
        // band, so the band for the current time applies its setup.
        this.auxTime = 0;
        this.auxByte = 0;
        applyDelayNextStep(10);
    }

    private void checkSpawnLevel()
    {
        // The body runs about once per UPDATE_TIME second: auxTime falls by the frame time and
        // reloads once it goes below zero.
        this.auxTime -= Time.deltaTime;
        if (!(this.auxTime < 0)) return;

        this.auxTime = this.UPDATE_TIME;

        float timePlayed = SceneController.instance.stats.timePlayed;


        // Fewer than 2 intact barriers fails the mission, whatever the objectives: step 5 shows
        // failMessage, then step 6 runs missionFailed.
        if(countIntactsBarriers() < 2)
        {
            // Setting step to 4 and then calling nextStep moves to 5, the barrier failure step.
            step = 4;
            nextStep();
            alertZombiesSound.stopAudio(0.5f);
            backgroundSound.stopAudio(4);
            actionSound.stopAudio(4);
        }
        else if (lastCountBarriers != countIntactsBarriers())
        {
            // With two or three barriers left, a change from the last seen count, such as 3 to 2,
            // shows the barrier message once and records the new count.
            lastCountBarriers = countIntactsBarriers();
            this.showGuideDialog(this.barrierDestroyedMessage, false, timeToDestroyBarrierDestroyedMessage);
        }
        // The kill objective has no time limit here; it is marked once 140 kills are reached, and
        // after that this test is skipped.
        if (!MissionObjectives.instance.getFinishedPrimaryObjectives()[1] && SceneController.instance.stats.countDeadZoobies >= 140)
        {
            MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
        }

        // Bands are tried in order and each fires once, when auxByte differs from its number. At
        // 90 seconds the 60–120 band sets auxByte 2 and applies the hard preset, and later passes
        // in that range match no band branch. Where two bands share an edge value, the earlier one
        // is tried first. The bands from 120 to 160 leave spawning off, and the 160–210 band turns
        // it back on.
        if (UtilsClass.betweenComparision(0,60, timePlayed) && this.auxByte != 1)
        {
            this.auxByte = 1;
            this.setNormalSpawn();
            this.showGuideDialog(this.zombiesArrivedMessage,false, timeToDestroyZombiesArrivedMessage);
			alertZombiesSound.playAudio(0.5f);
        }
        else if (UtilsClass.betweenComparision(60, 120, timePlayed) && this.auxByte != 2)
        {
            this.auxByte = 2;
            this.setHardSpawn();
        }
        else if (UtilsClass.betweenComparision(120, 135, timePlayed) && this.auxByte != 3)
        {
            this.auxByte = 3;
            this.disableSpawn();
        }
        else if (UtilsClass.betweenComparision(135, 160, timePlayed) && this.auxByte != 4)
        {
            this.auxByte = 4;
            this.showGuideDialog(this.quiet1Message, false, timeToDestroyQuiet1Message);
        }
        else if (UtilsClass.betweenComparision(160, 210, timePlayed) && this.auxByte != 5)
        {
            this.auxByte = 5;
            this.setNormalSpawn();
            this.showGuideDialog(this.hardMessage, false, timeToDestroyHardMessage);
			alertZombiesSound.playAudio(0.5f);
        }
        else if (UtilsClass.betweenComparision(210, 285, timePlayed) && this.auxByte != 6)
        {
            this.auxByte = 6;
            this.setExpertSpawn();
            this.showGuideDialog(this.expertMessage, false, timeToDestroyExpertMessage);
			alertZombiesSound.playAudio(0.5f);
			actionSound.playAudio(4);
			backgroundSound.pauseAudio(4);
        }
        else if (UtilsClass.betweenComparision(285, 300, timePlayed) && this.auxByte != 7)
        {
            this.auxByte = 7;
            this.disableSpawn();
        }
        else if ((SceneController.instance.maxSecondsToFinalizeScene -timePlayed < 0) && 
            this.auxByte != 11 &&  
            MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
        {
            // Past maxSecondsToFinalizeScene with the kill objective done, the completed message
            // shows and step 4 is scheduled after a delay of 6; auxByte 11 stops this from
            // repeating on later passes.
            this.auxByte = 11;
            this.showGuideDialog(this.completedMessage, false, timeToDestroyCompletedMessage);
            applyDelayNextStep(6);
			backgroundSound.playAudio(2);
			actionSound.pauseAudio(4);
        }
        else if ((SceneController.instance.maxSecondsToFinalizeScene - timePlayed < 0) && !MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
        {
            // Past the limit without the objective, step 4 is entered at once, and finalizeMission
            // turns it into the objective failure.
            nextStep();
        }
    }

    private int countIntactsBarriers()
    {
        // Counts the barrier fields that are not null. A destroyed barrier compares equal to null
        // under Unity's ==, so the result is the number still standing, from 0 to 3.
        int result = 0;
        if (rightBarrier != null)
        {
            result++;
        }
        if(leftBarrier != null)
        {
            result++;
        }
        if(topBarrier != null)
        {
            result++;
        }

        return result;
    }
    private void setNormalSpawn()
    {
        // Each preset calls setEnable(true) first, so it also restarts spawning after a disabled
        // band. Normal allows 5–14 zombies at delay 2.5, hard allows 7–17 at 2, and expert allows
        // 12–20 at 1.3.
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(14);
        SpawnController.reference.setMinZombiesScene(5);
        SpawnController.reference.setDelaySpawn(2.5f);
        SpawnController.reference.setMaxConcentrate(12);
        SpawnController.reference.setMinConcentrate(8);
    }

    private void setHardSpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(17);
        SpawnController.reference.setMinZombiesScene(7);
        SpawnController.reference.setDelaySpawn(2);
        SpawnController.reference.setMaxConcentrate(9);
        SpawnController.reference.setMinConcentrate(6);
    }

    private void setExpertSpawn()
    {
        SpawnController.reference.setEnable(true);
        SpawnController.reference.setMaxZombiesScene(20);
        SpawnController.reference.setMinZombiesScene(12);
        SpawnController.reference.setDelaySpawn(1.3f);
        SpawnController.reference.setMaxConcentrate(8);
        SpawnController.reference.setMinConcentrate(7);
    }

    private void disableSpawn()
    {
        SpawnController.reference.setEnable(false);
    }

    private void finalizeMission()
    {
        alertZombiesSound.stopAudio();
        backgroundSound.stopAudio();
        actionSound.stopAudio();
        // Reached only from the timer branches; the objective decides the result.
        if (MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
        {
            checkObjectives();
            Instantiate(completedDialog);
        }
        else
        {
            // step is set to 5 directly, and after the objective failure notice the delayed
            // advance reaches 6, missionFailed.
            step = 5;
            showGuideDialog(failObjectiveMessage, false, timeToDestroyFailObjectiveMessage);
            applyDelayNextStep(6);
        }
    }

    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        // Secondary 1 needs all three barriers standing; secondary 2 depends on stats.life
        // matching 100 as judged by comparisonFloatValues with 0.1f.
        if(leftBarrier != null && topBarrier != null && rightBarrier != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if(UtilsClass.comparisonFloatValues(100, SceneController.instance.stats.life, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    private void showFailMessage()
    {
        // This is shown for the barrier failure, and the step after it, 6, ends the scene.
        showGuideDialog(failMessage, true, timeToDestroyFailMessage);
    }

    private void missionFailed()
    {
        SceneController.instance.saveMode = SceneController.SAVE_MODE.OUT_TIME;
        SceneController.instance.finalizeScene();
    }
}
