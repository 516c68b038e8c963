/*
 * Runs a scripted mission as numbered steps on top of StepManager. stepAction dispatches the entry
 * method for the current step, and stepUpdate runs the per-frame method for steps 1, 7, 9, 12 and
 * 13. Steps 2 and 4 advance at once, the update methods advance when camera moves and guide
 * dialogs finish, and the remaining steps wait for an outside signal through notify. Cutscene
 * steps pause the game and hide the buttons, and the following step resumes play. The last step
 * shows the ending message, spawns the completion banner and scores the secondary objectives.
 */
using UnityEngine;

public class MissionFiveManager : StepManager
{

    [Header("Step 1")]
    public Transform zombiesWaveLook1;
    public Transform zombiesWaveLook2;
    public TRANSLATABLE_TERMS[] beginMessage;
    public float timeAutoDestroyStep1;
    public float delayStartCinematographic;
    public float stayCinematographic1;
    public float velocityCinematographic1;
    public float stayCinematographic2;
    public float velocityCinematographic2;
    public GameObject carTrigger;

    [Header("Step 2")]
    public TRANSLATABLE_TERMS[] stepTwoMessage;
    public float timeAutoDestroyStep2;

    [Header("Step 3")]
    public GameObject pointPlayerStep3;
    public GAPSManager gaps;
    public GAPSWayPoint wp1;
    public GAPSWayPoint wp2;
    public GAPSWayPoint wp3;
    public GAPSWayPoint wp4;

    [Header("Step 4")]
    public TRANSLATABLE_TERMS[] step5Message;
    public float timeAutoDestroyStep5;
    public GameObject pointPlayerStep5;
    public GameObject step5Zombies;
    public GameObject playSoundTrigger;

    public ApplyVolumeSound actionSound;
    public ApplyVolumeSound backgroundSound;

    [Header("Step 6")]
    public TRANSLATABLE_TERMS[] step7Message;
    public float timeAutoDestroyStep7;
    public Transform lookCarStep7;
    public float delayStartLookStep7;
    public float stayLookStep7;
    public float velocityLookStep7;
    public GameObject pointPlayerStep7;

    [Header("Step 8")]
    public TRANSLATABLE_TERMS[] step9Message;
    public float timeAutoDestroyStep9;
    public Transform lookCarStep9;
    public float delayStartLookStep9;
    public float stayLookStep9;
    public float velocityLookStep9;
    public GameObject pointPlayerStep9;
    public GameObject c4BombCar1;
    public GameObject step9Zombies;

    [Header("Step 10")]
    public TRANSLATABLE_TERMS[] step11Message;
    public float timeAutoDestroyStep11;
    public GameObject pointPlayerStep11;
    public GameObject c4BombCar2;

    [Header("Step 12")]
    public GameObject car1Step12;
    public GameObject car2Step12;
    public GameObject explodeCarObject;
    public GameObject explodeCarObject2;
    public float stayLookStep12;
    public float velocityLookStep12;
    public float delayExplodeCarStep12;

    [Header("Step 13")]
    public TRANSLATABLE_TERMS[] step13Message;
    public float autoDestroyMessageStep13;
    public GameObject completedMissionBanner;
    public GameObject zombieParent;



    /// <summary>
    /// Sub-state of the current step's update method; each step that uses it resets it to 0 on
    /// entry and increments it as each phase completes.
    /// </summary>
    byte auxByte;
    /// <summary>
    /// Seconds accumulated in the current waiting phase of step12Update.
    /// </summary>
    float auxFloat;

	/// <summary>
	/// Registers this manager as the shared StepManager instance.
	/// </summary>
	public override void Awake ()
    {
        StepManager.instance = this;
	}

    protected override void stepAction()
    {
        switch (step)
        {
            case 1: step1(); break;
            case 2: step2(); break;
            case 3: step3(); break;
            case 4: step4(); break;
            case 5: step5(); break;
            case 6: step6(); break;
            case 7: step7(); break;
            case 8: step8(); break;
            case 9: step9(); break;
            case 10: step10(); break;
            case 11: step11(); break;
            case 12: step12(); break;
            case 13: step13(); break;
        }
    }

    /// <summary>
    /// Steps not listed here have no per-frame work.
    /// </summary>
    protected override void stepUpdate()
    {
        switch (step)
        {
            case 1: step1Update(); break;
            case 7: step7Update(); break;
            case 9: step9Update(); break;
            case 12: step12Update(); break;
            case 13: step13Update(); break;
        }
    }

    //Step 1 : Cena -> Cinematograficas
    private void step1()
    {
        showGuideDialog(beginMessage, false, timeAutoDestroyStep1);
        auxByte = 0;
        // The second waypoint's triggers and the car trigger are hidden during the opening
        // cutscene; step7 turns the waypoint triggers back on and step9 the car trigger.
        wp2.nextTrigger[0].SetActive(false);
        wp2.lastTrigger[0].SetActive(false);
        carTrigger.SetActive(false);
    }

    private void step1Update()
    {
        switch (auxByte)
        {
            case 0:
                {
                    // The inspector value is counted down in place. Example: a delay of 2 starts
                    // following zombiesWaveLook1 after 2 seconds.
                    delayStartCinematographic -= Time.deltaTime;
                    if (delayStartCinematographic <= 0)
                    {
                        FollowTarget.instance.follow(zombiesWaveLook1, stayCinematographic1, velocityCinematographic1, true);
                        auxByte++;
                    }
                }
                break;
            case 1:
                {
                    // The second camera move starts only after the first follow has ended.
                    if (!FollowTarget.instance.getIsFollow())
                    {
                        auxByte++;
                    }
                }
                break;
            case 2:
                {
                    FollowTarget.instance.follow(zombiesWaveLook2, stayCinematographic2, velocityCinematographic2, true);
                    auxByte++;
                }
                break;
            case 3:
                {
                    // The step ends only once both the second camera move and the opening dialog
                    // are done.
                    if (!FollowTarget.instance.getIsFollow() && !isShowGuide())
                    {
                        nextStep();
                    }
                }
                break;
        }
    }
    

    //Step 2 : Vai para frente - Long Shoot
    private void step2()
    {
        showGuideDialog(stepTwoMessage, false, timeAutoDestroyStep2);
        // Advances right after showing the dialog, so step 3 runs without waiting for it to close.
        nextStep();
    }

    //Step 3 : Seguir até o policial
    private void step3()
    {
        // Restores the buttons and shows the first player marker; this step then waits for notify.
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        pointPlayerStep3.SetActive(true);
    }

    //Step 4 : encontra policial morto
    private void step4()
    {
        pointPlayerStep3.SetActive(false);
        // Calls gaps.nextWP, then disables the second waypoint's triggers and the first waypoint
        // before moving on to step 5.
        gaps.nextWP();
        wp2.nextTrigger[0].SetActive(false);
        wp2.lastTrigger[0].SetActive(false);
        wp1.gameObject.SetActive(false);
        nextStep();
    }

    //Step 5 : Conversa em sua rede e aparece zombies
    private void step5()
    {
        // The game and buttons stay paused until step6, which is reached through notify.
        showGuideDialog(step5Message, true, timeAutoDestroyStep5);
        SceneController.instance.setVisibledButtons(false,false,false,false, false);
        SceneController.instance.pauseGameWithoutTimeScale();
        pointPlayerStep5.SetActive(true);
        step5Zombies.SetActive(true);
        playSoundTrigger.SetActive(true);
    }

    //Step 6 : Resolve a conversa e chega no carro
    private void step6()
    {
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        SceneController.instance.resumeGame();
    }

    private void step7()
    {
        pointPlayerStep5.SetActive(false);
        wp2.nextTrigger[0].SetActive(true);
        wp2.lastTrigger[0].SetActive(true);
        // wp2.next is set to wp3 here and to wp4 in step9, each time before gaps.nextWP is called.
        wp2.next = wp3;
        gaps.nextWP();
        wp2.activateLastTrigger();
        showGuideDialog(step7Message, false, timeAutoDestroyStep7);
        pointPlayerStep7.SetActive(true);
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        SceneController.instance.pauseGameWithoutTimeScale();
        auxByte = 0;
    }

    void step7Update()
    {
        switch (auxByte)
        {
            case 0:
                {
                    // Looks at the car after delayStartLookStep7, and step 8 begins once both the
                    // camera and the dialog are done.
                    delayStartLookStep7 -= Time.deltaTime;
                    if (delayStartLookStep7 <= 0)
                    {
                        FollowTarget.instance.follow(lookCarStep7, stayLookStep7, velocityLookStep7, true);
                        auxByte++;
                    }
                }
                break;
            case 1:
                {
                    if (!FollowTarget.instance.getIsFollow() && !isShowGuide())
                    {
                        nextStep();
                    }
                }
                break;
        }
    }

    //Step 8 : Destrua o bloqueio
    private void step8()
    {
        // Resumes play after the step7 cutscene; the step waits for notify.
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        SceneController.instance.resumeGame();
    }

    private void step9()
    {
        showGuideDialog(step9Message, false, timeAutoDestroyStep9);
        pointPlayerStep7.SetActive(false);
        wp3.gameObject.SetActive(false);
        // Drops wp3 and points wp2 at wp4 before advancing the guide again.
        wp2.next = wp4;
        gaps.nextWP();
        wp2.nextTrigger[0].SetActive(false);
        wp2.lastTrigger[0].SetActive(false);
        pointPlayerStep9.SetActive(true);
        c4BombCar1.SetActive(true);
        carTrigger.SetActive(true);
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        SceneController.instance.pauseGameWithoutTimeScale();
        // These zombies are enabled while play is paused for the camera look at lookCarStep9.
        step9Zombies.SetActive(true);
        auxByte = 0;
    }

    private void step9Update()
    {
        switch (auxByte)
        {
            case 0:
                {
                    delayStartLookStep9 -= Time.deltaTime;
                    if (delayStartLookStep9 <= 0)
                    {
                        FollowTarget.instance.follow(lookCarStep9, stayLookStep9, velocityLookStep9, true);
                        auxByte++;
                    }
                }
                break;
            case 1:
                {
                    if (!FollowTarget.instance.getIsFollow() && !isShowGuide())
                    {
                        nextStep();
                    }
                }
                break;
        }
    }

    //Step 10 : ao encontrar o carro 1
    private void step10()
    {
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        SceneController.instance.resumeGame();
    }

    private void step11()
    {
        c4BombCar2.SetActive(true);
        pointPlayerStep9.SetActive(false);
        // Unlike the cutscene steps, step11 keeps play running and the buttons visible.
        gaps.nextWP();
        wp2.nextTrigger[0].SetActive(false);
        wp2.lastTrigger[0].SetActive(false);
        showGuideDialog(step11Message, false, timeAutoDestroyStep11);
        pointPlayerStep11.SetActive(true);
    }

    //Step 12

    private void step12()
    {
        pointPlayerStep11.SetActive(false);
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
        SceneController.instance.pauseGameWithoutTimeScale();

        //Explodir carros
        c4BombCar1.GetComponent<OnOffGameObject>().timeDelay = 0.1f;
        // Both C4 objects get a timeDelay of 0.1f before the camera sequence in step12Update
        // starts.
        c4BombCar2.GetComponent<OnOffGameObject>().timeDelay = 0.1f;
        auxByte = 0;
    }

    void step12Update()
    {
        switch (auxByte)
        {
            case 0:
                {
                    // Follows the first car and starts timing its explosion.
                    FollowTarget.instance.follow(car1Step12.transform, stayLookStep12, velocityLookStep12, true);
                    auxByte++;
                    auxFloat = 0;
                }
                break;
            case 1:
                {
                    // Example: with delayExplodeCarStep12 at 2, zombieParent is destroyed once
                    // more than 1 second has passed, and car 1 explodes at 2 seconds.
                    auxFloat += Time.deltaTime;
                    if(auxFloat >= delayExplodeCarStep12)
                    {
                        auxByte++;
                        auxFloat = 0;
                    }else if(auxFloat > delayExplodeCarStep12 /2)
                    {
                        // The null check skips Destroy once the zombie parent is gone.
                        if(zombieParent != null)
                        {
                            Destroy(zombieParent);
                        }
                        
                    }
                }
                break;
            case 2:
                {
                    // Sets off the first car by calling its ExplosionCar.onHit with float.MaxValue
                    // and zero vectors.
                    explodeCarObject.GetComponent<ExplosionCar>().onHit(float.MaxValue, Vector3.zero, Vector3.zero);
                    auxByte++;
                }
                break;
            case 3:
                {
                    // The camera moves to the second car only after the first follow ends.
                    if (!FollowTarget.instance.getIsFollow())
                    {
                        FollowTarget.instance.follow(car2Step12.transform, stayLookStep12, velocityLookStep12, true);
                        auxByte++;
                    }
                }
                break;
            case 4:
                {
                    // The second car waits the same delayExplodeCarStep12, without the zombie
                    // cleanup done for the first car.
                    auxFloat += Time.deltaTime;
                    if (auxFloat >= delayExplodeCarStep12)
                    {
                        auxByte++;
                        auxFloat = 0;
                    }
                }
                break;
            case 5:
                {
                    explodeCarObject2.GetComponent<ExplosionCar>().onHit(float.MaxValue, Vector3.zero, Vector3.zero);
                    auxByte++;
                }
                break;
            case 6:
                {
                    // Step 13 begins once the last camera follow ends.
                    if (!FollowTarget.instance.getIsFollow())
                    {
                        nextStep();
                    }
                }
                break;
        }
    }

    //Step 13

    private void step13()
    {
        // Swaps the action audio for the background audio as the ending message appears.
        showGuideDialog(step13Message, false, autoDestroyMessageStep13);
        actionSound.stopAudio(4);
        backgroundSound.playAudio(4);

    }

    void step13Update()
    {
        // When the ending dialog closes, nextStep moves to step 14, which neither switch handles,
        // so this runs only once.
        if (!isShowGuide())
        {
            Instantiate(completedMissionBanner);
            checkObjectives();
            nextStep();
        }
    }

    void checkObjectives()
    {
        MissionObjectives.instance.finishedMission();

        // Example: maxSecondsToFinalizeScene 600 and timePlayed 330 give a gap of 270, enough for
        // objective 0. Objective 3 needs no bullets fired, and objective 1 needs life to match 100
        // through comparisonFloatValues at 0.1f.
        float seconds = 240;
        float time = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);

        if (time >= seconds)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }

        if (SceneController.instance.stats.countBulletsFired < 1)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
        }

        if(UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }
    }

    //Recebendo sinal
    public override void notify()
    {
        // Outside signal that advances steps 3, 5, 6, 8, 10 and 11, which have no other way
        // forward in this class.
        nextStep();
    }

}
