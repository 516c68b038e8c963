/*
 * Runs a wave-based defence mission as a step machine on the base class's step field: stepAction
 * handles steps 1, 2, 4 and 5, and stepUpdate calls checkLevelSpawn every frame during step 3.
 * Step 2 resumes play and advances straight to step 3. There, seconds of play drive a fixed
 * schedule of six waves, each followed by a pause with spawning off and a notice. Four barriers
 * are watched, and 200 kills complete the primary objective. At 520 seconds the mission either
 * shows completion, leaving step 3 so the next advance reaches step 4, or sets step 4 so the next
 * advance runs failMission; losing three barriers does the same.
 */
using UnityEngine;

public class MissionStepsMissionEight : StepManager
{
    public TRANSLATABLE_TERMS[] beginMessage;
    public GameObject leftBarrier;
    public GameObject rightBarrier;
    public GameObject topBarrier;
    public GameObject bottomBarrier;
    public TRANSLATABLE_TERMS[] completedMessage;
    public TRANSLATABLE_TERMS[] wave1Message;
    public TRANSLATABLE_TERMS[] wave2Message;
    public TRANSLATABLE_TERMS[] wave3Message;
    public TRANSLATABLE_TERMS[] wave4Message;
    public TRANSLATABLE_TERMS[] wave5Message;
    public TRANSLATABLE_TERMS[] wave6Message;
    public TRANSLATABLE_TERMS[] disable1SpawnMessage;
    public TRANSLATABLE_TERMS[] disable2SpawnMessage;
    public TRANSLATABLE_TERMS[] disable3SpawnMessage;
    public TRANSLATABLE_TERMS[] disable4SpawnMessage;
    public TRANSLATABLE_TERMS[] disable5SpawnMessage;
    public TRANSLATABLE_TERMS[] barrierFailMessage;
    public TRANSLATABLE_TERMS[] objectiveFailMessage;
    public TRANSLATABLE_TERMS[] destroyBarrierMessage;
    public TRANSLATABLE_TERMS[] ArrivingMessage;

    public GameObject completeDailog;
    public ApplyVolumeSound alertZombies;
    public ApplyVolumeSound ambientBackground;
    public ApplyVolumeSound actionBackground;


    public float timeToDestroyBeginMessage = 5;
    public float timeToDestroyCompletedMessage = 5;
    public float timeToDestroyWave1Message = 5;
    public float timeToDestroyWave2Message = 5;
    public float timeToDestroyWave3Message = 5;
    public float timeToDestroyWave4Message = 5;
    public float timeToDestroyWave5Message = 5;
    public float timeToDestroyWave6Message = 5;
    public float timeToDestroyDisable1SpawnMessage = 5;
    public float timeToDestroyDisable2SpawnMessage = 5;
    public float timeToDestroyDisable3SpawnMessage = 5;
    public float timeToDestroyDisable4SpawnMessage = 5;
    public float timeToDestroyDisable5SpawnMessage = 5;
    public float timeToDestroyBarrierFailMessage = 5;
    public float timeToDestroyObjectiveFailMessage = 5;
    public float timeToDestroyBarrierDestroy = 5;
    public float timeToDestroyArriving = 5;

    /// <summary>
    /// auxTime counts down to the next check pass, and auxByte is the number of the schedule band
    /// last applied, 0 for none; lastIntactBarriers starts at 4, the number of barrier fields.
    /// </summary>
    private float auxTime;
    private byte auxByte;
    private readonly float UPDATE_TIME = 1f;
    /// <summary>
    /// FADE_TIME is passed to the sound calls, scaled by 5 or 10 for the action track.
    /// </summary>
    private readonly float FADE_TIME = 1f;
    private int lastIntactBarriers = 4;

    protected override void stepAction()
    {
        switch(step)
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
        // A dead player drops the machine to step 0, which no case handles, and the sounds stop;
        // this repeats on every frame while the player is dead.
        if (!CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            ambientBackground.stopAudio();
            alertZombies.stopAudio();
            actionBackground.stopAudio();
            this.step = 0;
        }

        switch(step)
        {
            case 3:
                checkLevelSpawn();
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
        ambientBackground.playAudio(this.FADE_TIME);
    }

    private void resumeGame()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        this.auxByte = 0;
        this.auxTime = 0;
        // Step 3 starts immediately. Zeroing auxTime runs the first check on its first frame, and
        // auxByte 0 matches no band, so the current band applies its setup.
        nextStep();
    }

    private void checkLevelSpawn()
    {
        this.auxTime -= Time.deltaTime;
        // The body runs about once per UPDATE_TIME second: auxTime falls by the frame time and
        // reloads once it is below zero.
        if (!(this.auxTime < 0)) return;

        this.auxTime = this.UPDATE_TIME;

        // Every band below is in seconds of play time.
        float timePlayed = SceneController.instance.stats.timePlayed;

        int intactBarriers = countIntactBarriers();
        // At most one barrier left fails the mission. Step 4 is set so that the next advance
        // reaches 5, failMission, and the return skips the objective and schedule checks.
        if(intactBarriers < 2)
        {
            step = 4;
            this.showGuideDialog(barrierFailMessage, true, timeToDestroyBarrierFailMessage);
            actionBackground.stopAudio(this.FADE_TIME);
            return;
        }
        else if(lastIntactBarriers > intactBarriers)
        {
            // Only a drop in the count shows the notice, for example 4 to 3 and later 3 to 2; a
            // fall to 1 is caught first by the failure test.
            lastIntactBarriers = intactBarriers;
            this.showGuideDialog(destroyBarrierMessage, false, timeToDestroyBarrierDestroy);
        }
        // This is marked once at 200 kills, and whether it is done is read again at 520 seconds to
        // choose between completion and failure.
        if(!MissionObjectives.instance.getFinishedPrimaryObjectives()[1] && SceneController.instance.stats.countDeadZoobies >= 200)
        {
            MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
        }

        // Bands are tried in order and each fires once, when auxByte differs from its number. At
        // 120 seconds the 100–160 band sets auxByte 5, applies the hard preset and shows
        // wave2Message, and later passes in that range match no branch. Where two bands share an
        // edge, the earlier one is tried first. For waves 1 to 5 the pattern repeats: a wave band,
        // then a short band that disables spawning, then a notice band that leaves it off.
        if(UtilsClass.betweenComparision(0, 10, timePlayed) && auxByte != 1)
        {
            auxByte = 1;
            this.disableSpawn();
        }
        else if(UtilsClass.betweenComparision(10,70, timePlayed) && auxByte != 2)
        {
            auxByte = 2;
            this.setNormalSpawn();
            this.showGuideDialog(wave1Message, false, timeToDestroyWave1Message);
            alertZombies.playAudio();
        }
        else if(UtilsClass.betweenComparision(70, 80, timePlayed) && auxByte != 3)
        {
            auxByte = 3;
            this.disableSpawn();
        }
        else if(UtilsClass.betweenComparision(80, 100, timePlayed) && auxByte != 4)
        {
            auxByte = 4;
            this.showGuideDialog(disable1SpawnMessage, false, timeToDestroyDisable1SpawnMessage);
        }
        else if(UtilsClass.betweenComparision(100, 160, timePlayed) && auxByte != 5)
        {
            auxByte = 5;
            setHardSpawn();
            this.showGuideDialog(wave2Message, false, timeToDestroyWave2Message);
            alertZombies.playAudio();
        }
        else if(UtilsClass.betweenComparision(160,170, timePlayed) && auxByte != 6)
        {
            auxByte = 6;
            this.disableSpawn();
        }
        else if(UtilsClass.betweenComparision(170, 190, timePlayed) && auxByte != 7)
        {
            auxByte = 7;
            this.showGuideDialog(disable2SpawnMessage, false, timeToDestroyDisable2SpawnMessage);
        }
        else if (UtilsClass.betweenComparision(190, 250, timePlayed) && auxByte != 8)
        {
            auxByte = 8;
            this.setExpertSpawn();
            this.showGuideDialog(wave3Message, false, timeToDestroyWave3Message);
            // Expert waves pause the ambient track and bring in the action track with a tenfold
            // fade time; the notice band that follows restores the ambient track and stops the
            // action track.
            ambientBackground.pauseAudio(this.FADE_TIME);
            alertZombies.playAudio();
            actionBackground.playAudio(this.FADE_TIME * 10);
        }
        else if (UtilsClass.betweenComparision(250, 260, timePlayed) && auxByte != 9)
        {
            auxByte = 9;
            this.disableSpawn();
        }
        else if (UtilsClass.betweenComparision(260, 280, timePlayed) && auxByte != 10)
        {
            auxByte = 10;
            this.showGuideDialog(disable3SpawnMessage, false, timeToDestroyDisable3SpawnMessage);
            ambientBackground.playAudio(this.FADE_TIME);
            actionBackground.stopAudio(this.FADE_TIME * 5);
        }
        else if(UtilsClass.betweenComparision(280, 330, timePlayed) && auxByte != 11)
        {
            auxByte = 11;
            setHardSpawn();
            this.showGuideDialog(wave4Message, false, timeToDestroyWave4Message);
            alertZombies.playAudio();
        }
        else if(UtilsClass.betweenComparision(330, 340, timePlayed) && auxByte != 12)
        {
            auxByte = 12;
            this.disableSpawn();
        }
        else if (UtilsClass.betweenComparision(340, 360, timePlayed) && auxByte != 13)
        {
            auxByte = 13;
            this.showGuideDialog(disable4SpawnMessage, false, timeToDestroyDisable4SpawnMessage);
        }
        else if (UtilsClass.betweenComparision(360, 410, timePlayed) && auxByte != 14)
        {
            auxByte = 14;
            this.setExpertSpawn();
            this.showGuideDialog(wave5Message, false, timeToDestroyWave5Message);
            ambientBackground.pauseAudio(this.FADE_TIME);
            alertZombies.playAudio();
            actionBackground.playAudio(this.FADE_TIME * 10);
        }
        else if (UtilsClass.betweenComparision(410, 420, timePlayed) && auxByte != 15)
        {
            auxByte = 15;
            this.disableSpawn();
        }
        else if (UtilsClass.betweenComparision(420, 440, timePlayed) && auxByte != 16)
        {
            auxByte = 16;
            this.showGuideDialog(disable5SpawnMessage, false, timeToDestroyDisable5SpawnMessage);
            ambientBackground.playAudio(this.FADE_TIME);
            actionBackground.stopAudio(this.FADE_TIME * 5);
        }
        else if (UtilsClass.betweenComparision(440, 500, timePlayed) && auxByte != 17)
        {
            auxByte = 17;
            // The last wave uses setImpossibleSpawn, the preset with the most zombies and the
            // shortest delay.
            this.setImpossibleSpawn();
            this.showGuideDialog(wave6Message, false, timeToDestroyWave6Message);
            ambientBackground.pauseAudio(this.FADE_TIME);
            alertZombies.playAudio();
            actionBackground.playAudio(this.FADE_TIME * 10);
        }
        else if (UtilsClass.betweenComparision(500, 520, timePlayed) && auxByte != 18)
        {
            auxByte = 18;
            this.disableSpawn();
        }
        else if(UtilsClass.betweenComparision(520, 9999, timePlayed) && auxByte != 19)
        {
            auxByte = 19;
            actionBackground.stopAudio(this.FADE_TIME * 5);
            ambientBackground.playAudio(this.FADE_TIME);
            // With 200 kills the completed dialog is shown and step stays 3, so the next advance
            // reaches step 4, finalizeMission; otherwise step 4 is set so the advance reaches 5,
            // failMission. auxByte 19 keeps this from repeating on later passes, while the barrier
            // check above still runs.
            if (MissionObjectives.instance.getFinishedPrimaryObjectives()[1])
            {
                this.showGuideDialog(this.completedMessage, true, timeToDestroyCompletedMessage);
            }
            else
            {
                step = 4;
                this.showGuideDialog(this.objectiveFailMessage, true, timeToDestroyObjectiveFailMessage);
            }
        }
    }

    private int countIntactBarriers()
    {
        // Counts the barrier fields that are not null. A destroyed barrier compares equal to null
        // under Unity's ==, so the result is the number of barriers standing, from 0 to 4.
        int result = 0;
        if(leftBarrier != null)
        {
            result ++;
        }
        if(rightBarrier != null)
        {
            result ++;
        }
        if(topBarrier != null)
        {
            result ++;
        }
        if(bottomBarrier != null)
        {
            result++;
        }
        return result;
    }

    private void setNormalSpawn()
    {
        // Presets go through enableSpawn, so each one also restarts spawning after a disabled
        // band. Normal allows 4–13 zombies at delay 3, hard allows 6–14 at 2.5, expert allows 8–14
        // at 1.8, and the last preset allows 11–20 at 1.2.
        this.enableSpawn();
        SpawnController.reference.setMaxZombiesScene(13);
        SpawnController.reference.setMinZombiesScene(4);
        SpawnController.reference.setDelaySpawn(3);
        SpawnController.reference.setMaxConcentrate(10);
        SpawnController.reference.setMinConcentrate(8);
    }

    private void setHardSpawn()
    {
        this.enableSpawn();
        SpawnController.reference.setMaxZombiesScene(14);
        SpawnController.reference.setMinZombiesScene(6);
        SpawnController.reference.setDelaySpawn(2.5f);
        SpawnController.reference.setMaxConcentrate(8);
        SpawnController.reference.setMinConcentrate(6);
    }

    private void setExpertSpawn()
    {
        this.enableSpawn();
        SpawnController.reference.setMaxZombiesScene(14);
        SpawnController.reference.setMinZombiesScene(8);
        SpawnController.reference.setDelaySpawn(1.8f);
        SpawnController.reference.setMaxConcentrate(7);
        SpawnController.reference.setMinConcentrate(5);
    }

    private void setImpossibleSpawn()
    {
        this.enableSpawn();
        SpawnController.reference.setMaxZombiesScene(20);
        SpawnController.reference.setMinZombiesScene(11);
        SpawnController.reference.setDelaySpawn(1.2f);
        SpawnController.reference.setMaxConcentrate(6);
        SpawnController.reference.setMinConcentrate(4);
    }

    private void disableSpawn()
    {
        SpawnController.reference.setEnable(false);
    }

    private void enableSpawn()
    {
        SpawnController.reference.setEnable(true);
    }

    private void finalizeMission()
    {
        ambientBackground.stopAudio();
        // The objectives and the completion dialog are applied only while the player is alive.
        if (CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            checkObjectives();
            Instantiate(completeDailog);
        }
    }

    private void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();
        // Secondary 1 needs all four barriers standing. Secondary 3 depends on stats.life matching
        // 100 as judged by comparisonFloatValues with 0.1f, and secondary 2 is not set here.
        if (leftBarrier != null && rightBarrier != null && topBarrier != null && bottomBarrier != null)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }
        if (UtilsClass.comparisonFloatValues(100, SceneController.instance.stats.life, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
        }
    }

    private void failMission()
    {
        ambientBackground.stopAudio();
        if (CharacterLifeController.lifeCharacterReference.iAmAlive())
        {
            // saveMode is assigned first, so it is already OUT_TIME when finalizeScene runs.
            SceneController.instance.saveMode = SceneController.SAVE_MODE.OUT_TIME;
            SceneController.instance.finalizeScene();
        }
    }

}
