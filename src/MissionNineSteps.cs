/*
 * Runs a mission as nine steps on top of StepManager. stepAction dispatches each step's entry
 * method, and stepUpdate drives the timers for steps 2, 5, 6 and 7. Step 2 advances once every
 * zombie under the zombies object is dead and step 6 after half a second. The other steps wait for
 * notify, and steps 5 and 7 only delay a guide dialog. The last step scores the objectives and
 * spawns the completed banner.
 */
using UnityEngine;

public class MissionNineSteps : StepManager {

    public float timeToDestroyBeginMessage = 5;
    public TRANSLATABLE_TERMS[] beginMessage;
    public GAPSManager gapsController;
    public GameObject zombies;

    public float timeToDestroyMessagePosKill = 5;
    public TRANSLATABLE_TERMS[] messagePosKill;
    public GameObject pointPlayerSign;

    public float timeToDestroyMessageShowSign = 5;
    public float delayShowMessage = 2.5f;
    public TRANSLATABLE_TERMS[] messageShowSign;
    public GameObject signImage;

    public float timeToDestroyMessageDuringSound = 5;
    public float delayPlaySound = 1.0f;
    public TRANSLATABLE_TERMS[] messageDuringSound;
    public float delayShowMessageAfterPlay = 1.4f;
    public AudioSource strangerSound;
    public GameObject limitationFrontPolice;
    public GameObject pointFinishMission;
    public GameObject objectiveDialog;
    public GameObject completedBanner;

    public ApplyVolumeSound actionSound;
    public ApplyVolumeSound backgroundSound;


    /// <summary>
    /// Timer shared by steps 2, 5, 6 and 7; each of their entry methods sets it.
    /// </summary>
    float countTime;
    GameObject auxObj;
    /// <summary>
    /// Gates the delayed dialogs of steps 5 and 7 so each one appears only once.
    /// </summary>
    bool auxBool = true;

    readonly float CHECK_DELAY_TIME = 2f;

    protected override void stepAction()
    {
        switch (step)
        {

            case 1: showBeginMessage();
                break;
            case 2: activateZombies();
                break;
            case 3: showMessagePosKill();
                break;
            case 4: showPointPlayerSign(); 
                break;
            case 5: showSignImage();
                break;
            case 6: removeSignImage();
                break;
            case 7: playStrangerSound();
                break;
            case 8: activateFinishPoint();
                break;
            case 9: finishedMission();
                break;
        }
    }

    protected override void stepUpdate()
    {
       switch(step)
        {
            case 2: updateStep2(); break;
            case 5: updateStep5(); break;
            case 6: updateStep6(); break;
            case 7: updateStep7(); break;
        }
    }

    //Mensagem inicial do guia
    void showBeginMessage()
    {
        SceneController.instance.pauseGameWithoutTimeScale();
        showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
        // The guide object stays hidden until step 4.
        gapsController.gameObject.SetActive(false);
    }


    void activateZombies()
    {
        SceneController.instance.resumeGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        ZumbiController [] controllers = zombies.GetComponentsInChildren<ZumbiController>();
        for(int i = 0; i < controllers.Length; i++)
        {
            controllers[i].canAttack(true);
        }
        // Starts the first poll of updateStep2.
        countTime = CHECK_DELAY_TIME;
    }

    void updateStep2()
    {
        // Polls every CHECK_DELAY_TIME seconds. Example: three controllers with two reporting
        // iAmAlive false leave count at 1, so the timer is rearmed. With none alive, or none left
        // under zombies, the mission moves to step 3.
        countTime -= Time.deltaTime;
        if (countTime <= 0)
        {
            ZumbiController[] controllers = zombies.GetComponentsInChildren<ZumbiController>();
            int count = controllers.Length;
            if (controllers.Length == 0)
            {
                nextStep();
                return;
            }
            for (int i = 0; i < controllers.Length; i++)
            {
                if (!controllers[i].iAmAlive())
                {
                    count--;
                }
            }

            if (count < 1)
            {
                nextStep();
            }
            else
            {
                countTime = CHECK_DELAY_TIME;
            }
        }
    }

    void showMessagePosKill()
    {
        showGuideDialog(messagePosKill, true, timeToDestroyMessagePosKill);
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        actionSound.stopAudio(4);
        backgroundSound.playAudio(4);
    }

    void showPointPlayerSign()
    {
        // Primary objective 1 is set here and objective 2 in step 5.
        MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
        pointPlayerSign.SetActive(true);
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        gapsController.gameObject.SetActive(true);
    }

    void showSignImage()
    {
        MissionObjectives.instance.setFinishedPrimaryObjective(true, 2);
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        // The instance is kept in auxObj so step 6 can destroy it.
        auxObj = Instantiate(signImage);
        auxBool = true;
        countTime = delayShowMessage;
    }

    void updateStep5()
    {
        if (auxBool)
        {
            countTime -= Time.deltaTime;
            if (countTime < 0)
            {
                showGuideDialog(messageShowSign, true, timeToDestroyMessageShowSign);
                auxBool = false;
            }
        }
    }

    void removeSignImage()
    {
        Destroy(auxObj);
        countTime = 0.5f;
    }

    void updateStep6()
    {
        countTime -= Time.deltaTime;
        if(countTime <= 0)
        {
            nextStep();
        }
    }
    void playStrangerSound()
    {
        strangerSound.PlayDelayed(delayPlaySound);
        auxBool = true;
        // Example: with the default values the sound starts 1.0 second after this call and the
        // dialog 1.4 seconds after it, so the message comes 0.4 seconds into the sound.
        countTime = delayShowMessageAfterPlay; 
    }

    void updateStep7()
    {
        if (auxBool)
        {
            countTime -= Time.deltaTime;
            if (countTime <  0)
            {
                showGuideDialog(messageDuringSound, true, timeToDestroyMessageDuringSound);
                auxBool = false;
            }
        }
    }
    void activateFinishPoint()
    {
        // Reveals primary objective 3, removes the blocker in front of the police and sends the
        // guide to its next waypoint.
        MissionObjectives.instance.setShowPrimaryObjective(true, 3);
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        Instantiate(objectiveDialog);
        Destroy(limitationFrontPolice);
        pointFinishMission.SetActive(true);
        gapsController.nextWP();
    }

    void finishedMission()
    {
        checkObjectives();
        Instantiate(completedBanner);
    }
    void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        // Only secondary objective 0 is scored here, and it needs a gap of at least 300 seconds
        // between timePlayed and maxSecondsToFinalizeScene.
        float seconds = 300;
        float time = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);

        if (time >= seconds)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }
    }


    #region implemented abstract members of StepManager

    public override void notify()
    {
        nextStep();
    }

    #endregion
}
