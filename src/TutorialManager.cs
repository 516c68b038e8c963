/*
 * Runs the tutorial as numbered steps 1 to 26: nextStep increments step, and updateStep applies
 * that step's setup, toggling touch input flags, visible buttons, guide dialogs, highlight
 * prefabs, goal markers and the GAPS pointer. A step advances when a guide dialog is clicked while
 * nextStepCloseGuide is true, or when another object calls nextStep through the static instance,
 * as ZombieDiedTrigger does. Step 26 sets showEnd, after which Update waits, loads the main menu
 * asynchronously with activation held back, fades a panel, then lets the scene activate and saves
 * the tutorial as done. The auxObj fields hold one step's objects so a later step can destroy
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialManager : MonoBehaviour, GameDialogListener {

    /// <summary>
    /// Set in Awake so other objects can reach it from their own Start.
    /// </summary>
    public static TutorialManager instance;

    public GameObject blockTouch;

    public GameObject guideClosePrefab;
    public GameObject movementAnalogicPrefab;
    public GameObject shotAnalogicPrefab;
    public GameObject statsBarPrefab;
    public GameObject weaponInfoPrefab;
    public GameObject changeWeaponPrefab;
    public GameObject reloadWeaponPrefab;
    public GameObject sideMenuPrefab;
    public GameObject powerSideMenuPrefab;
    public GameObject inventorySideMenuPrefab;
    public GameObject objectivesSideMenuPrefab;

    public Transform positionSpawnPoint;
    public Transform positionSpawnPoint2;
    public Transform positionSpawnPoint3;
    public Transform positionSpawnPoint4;
    public Transform positionSpawnPoint5;
    public Transform positionSpawnPoint6;
    public Transform positionSpawnPoint7;

    public GameObject pointPlayer;
    public GameObject pointPlayerLarge;

    public ZumbiController zumbiShot;

    public GameObject zumbiAgarrador;

    public RummageSystem houseRummage;

    public ExplosionCar carExplode;

    public GameObject dinamicCollider;
    public GameObject dinamicColliderZombie;

    public GAPSManager gaps;

    public Image endPanel;
    public Color beginColor;
    public Color endColor;
    public float timeFadepanel = 2f;

    /// <summary>
    /// Starts at 0; Start's nextStep makes it 1. Values above 26 match no case, so updateStep does
    /// nothing.
    /// </summary>
    private byte step;

    private GameObject auxObj;
    private GameObject auxObj2;
    private GameObject auxObj3;
    private GameObject auxObj4;

    /// <summary>
    /// True: closing a guide dialog advances the step. False: the step waits for a nextStep call
    /// from elsewhere, and its guide is kept in auxObj3 so a later step can destroy it.
    /// </summary>
    private bool nextStepCloseGuide = true;

    private bool showEnd;
    private float timeToShow;
    private AsyncOperation loadMainMenu;
    private float timeWaitEnd = 0f;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        step = 0;

        // Hides all five buttons; steps reveal them one by one.
        SceneController.instance.setVisibledButtons(false, false, false, false, false);

        // Features used later start disabled: rummage until step 13, the grabbing zombie until 25,
        // barrier damage until 24, car damage until 21.
        houseRummage.setActivatedRumagge(false);
        zumbiAgarrador.SetActive(false);

        BarrierDestroyNextStep.instance.setInvencible(true);

        carExplode.setDamageLife(false);

        nextStep();
    }

    void Update()
    {
        if (showEnd)
        {
            timeWaitEnd += Time.deltaTime;
            // showEnd waits 1.5 seconds before the menu load starts.
            if (timeWaitEnd > 1.5f)
            {
                // The first frame past the delay starts the load and shows the panel; later frames
                // only fade.
                if (loadMainMenu == null)
                {
                    loadMainMenu = SceneManager.LoadSceneAsync((int)TagUtils.SceneIndexes.MAIN_MENU, LoadSceneMode.Single);
                    loadMainMenu.allowSceneActivation = false;

                    endPanel.gameObject.SetActive(true);

                    timeToShow = 0f;
                }
                else
                {
                    timeToShow += Time.deltaTime;

                    // Example: timeFadepanel 2, one second into the fade gives t 0.5, a color
                    // halfway between beginColor and endColor.
                    float t = timeToShow / timeFadepanel;
                    if (t > 1f)
                    {
                        t = 1f;

                        // Once t passes 1, the held scene may activate, the tutorial is recorded
                        // as done and saved, and clearing showEnd keeps this block from running
                        // again.
                        loadMainMenu.allowSceneActivation = true;

                        SGBD.getMetadata().setHistoryGameTutorialDone(true);
                        SGBD.saveData();

                        showEnd = false;
                    }

                    // Also runs on the last frame with t clamped to 1, so the panel ends at
                    // exactly endColor.
                    endPanel.color = Color.Lerp(beginColor, endColor, t);
                }
            }
        }
    }

    public void nextStep()
    {
        step++;

        updateStep();
    }

    private void updateStep()
    {
        switch (step)
        {
            case 1:
                {
                    // Both touch inputs are off, so the player can only read and close the guide.
                    PersonMovementController.enableTouch = false;
                    ShotController.enableTouch = false;
                    SceneController.instance.setVisibledButtons(false, false, false, false, false);
                    auxObj = (GameObject)Object.Instantiate(guideClosePrefab);
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_one), this);
                        
                    // The pointer stays hidden until the first goal marker appears in step 3.
                    gaps.gameObject.SetActive(false);
                    break;
                }
            case 2:
                {
                    Destroy(auxObj);
                        
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_two), this);
                    break;
                }
            case 3:
                {
                    // The guide handle is kept because closing it no longer advances the step.
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_three), this);

                    PersonMovementController.enableTouch = true;
                    SceneController.instance.setVisibledButtons(true, false, false, false, false);
                    nextStepCloseGuide = false;
                    auxObj = (GameObject)Object.Instantiate(movementAnalogicPrefab);
                    // Goal marker the player walks to; the pointer is shown to lead there.
                    auxObj2 = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint.position, positionSpawnPoint.rotation);
                    gaps.gameObject.SetActive(true);
                    break;
                }
            case 4:
                {
                    Destroy(auxObj);
                    Destroy(auxObj2);
                    Destroy(auxObj3);
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_four), this);
                    auxObj = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint2.position, positionSpawnPoint2.rotation);
                    gaps.gameObject.SetActive(true);
                    // Moves the pointer to the next waypoint in its chain for the new marker; this
                    // repeats in steps 13, 20 and 23.
                    gaps.nextWP();
                    break;
                }
            case 5:
                {
                    Destroy(auxObj);
                    Destroy(auxObj3);
                    // Back to dialog-driven steps, with movement locked and the pointer hidden.
                    nextStepCloseGuide = true;
                    PersonMovementController.enableTouch = false;
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_five), this);
                        
                    gaps.gameObject.SetActive(false);
                    break;
                }
            case 6:
                {
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_six), this);
                    SceneController.instance.setVisibledButtons(true, true, false, false, false);
                    // Shooting stays off while the shot stick highlight is shown; closing this
                    // guide leads to step 7.
                    ShotController.enableTouch = false;
                        
                    PersonMovementController.enableTouch = false;
                    auxObj = (GameObject)Object.Instantiate(shotAnalogicPrefab);
                        
                    break;
                }
            case 7:
                {
                    Destroy(auxObj);
                    // Shows no guide, so this step waits for an outside nextStep, for example from
                    // ZombieDiedTrigger once its zombie's life drops below 1.
                    PersonMovementController.enableTouch = true;
                    ShotController.enableTouch = true;
                    // Turns off the zombie's dynamic collider and lets the zombie attack for this
                    // fight.
                    dinamicColliderZombie.SetActive(false);
                    zumbiShot.canAttack(true);
                        
                    break;
                }
            case 8:
                {
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_seven), this);
                    nextStepCloseGuide = false;
                    // Stops item spawning while this guide waits for the next outside step.
                    SpawnController.reference.setSpawnItem(false);
                        
                    break;
                }
            case 9:
                {
                    // The outside call has arrived, so the kept guide is removed and dialogs drive
                    // the steps again.
                    Destroy(auxObj3);
                    nextStepCloseGuide = true;
                    PersonMovementController.enableTouch = false;
                    ShotController.enableTouch = false;
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_eight), this);
                    // Highlights the stats bar during this guide, then the weapon info in step 10.
                    auxObj = (GameObject)Object.Instantiate(statsBarPrefab);
                        
                    break;
                }
            case 10:
                {
                    Destroy(auxObj);
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_nine), this);
                    auxObj = (GameObject)Object.Instantiate(weaponInfoPrefab);
                    break;
                }
            case 11:
                {
                    Destroy(auxObj);
                    nextStepCloseGuide = true;
                    // Uses the six-flag button call to show the reload button.
                    SceneController.instance.setVisibledButtonsForcedReload(true, true, false, true, false, false);

                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_reload_weapon), this);
                    auxObj = (GameObject)Object.Instantiate(reloadWeaponPrefab);
                    break;
                }
            case 12:
                {
                    Destroy(auxObj);
                    Destroy(auxObj3);
                    // Shows the weapon info highlight again while this guide waits for an outside
                    // step.
                    auxObj = (GameObject)Object.Instantiate(weaponInfoPrefab);
                    nextStepCloseGuide = false;
                    PersonMovementController.enableTouch = false;
                    ShotController.enableTouch = false;
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_ten), this);
                    SceneController.instance.setVisibledButtonsForcedReload(true, true, true, true, false, false);
                    break;
                }
            case 13:
                {
                    Destroy(auxObj);
                    Destroy(auxObj3);
                    nextStepCloseGuide = false;
                    PersonMovementController.enableTouch = true;
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_eleven), this);
                    auxObj = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint3.position, positionSpawnPoint3.rotation);
                    // The marker is spawned without its TriggerManager component.
                    Destroy(auxObj.GetComponent<TriggerManager>());
                    // Rummaging is enabled for the first time here.
                    houseRummage.setActivatedRumagge(true);
                    gaps.gameObject.SetActive(true);
                    gaps.nextWP();
                    break;
                }
            case 14:
                {
                    Destroy(auxObj3);
                    Destroy(auxObj);

                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_twelve), this);

                    // Pointer hidden while this guide is on screen.
                    gaps.gameObject.SetActive(false);
                    break;
                }
            case 15:
                {
                    Destroy(auxObj3);
                    nextStepCloseGuide = false;
                    // Both inputs are locked while the side menu is explained.
                    SceneController.instance.setVisibledButtons(true, true, true, true, false);
                            
                    PersonMovementController.enableTouch = false;
                    ShotController.enableTouch = false;
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_thirteen), this);
                    auxObj = (GameObject)Object.Instantiate(sideMenuPrefab);
                    break;
                }
            case 16:
                {
                    Destroy(auxObj);
                    Destroy(auxObj3);

                    // The arrow, power, inventory and objective buttons are made non-interactable
                    // while their highlights are shown; only the arrow is enabled again, in step
                    // 20.
                    SideMenuNextStep.instanceManager.arrowSideMenu.parent.gameObject.GetComponent<Button>().interactable = false;
                    SideMenuNextStep.instanceManager.powerButton.interactable = false;
                    SideMenuNextStep.instanceManager.inventoryButton.interactable = false;
                    SideMenuNextStep.instanceManager.objectiveButton.interactable = false;

                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_fourteen), this);
                    auxObj = (GameObject)Object.Instantiate(powerSideMenuPrefab);
                    nextStepCloseGuide = true;
                    break;
                }
            case 17:
                {
                    Destroy(auxObj);
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_fiveteen), this);
                    auxObj = (GameObject)Object.Instantiate(inventorySideMenuPrefab);
                    nextStepCloseGuide = true;
                    break;
                }
            case 18:
                {
                    // auxObj is not destroyed here, so the inventory highlight from step 17 stays
                    // through this step.
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_sixteen), this);
                    nextStepCloseGuide = true;
                    break;
                }
            case 19:
                {
                    Destroy(auxObj);
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_seventeen), this);
                    auxObj = (GameObject)Object.Instantiate(objectivesSideMenuPrefab);
                    nextStepCloseGuide = true;
                    break;
                }
            case 20:
                {
                    Destroy(auxObj);

                    SideMenuNextStep.instanceManager.arrowSideMenu.parent.gameObject.GetComponent<Button>().interactable = true;
                    // Re-enables the arrow button and calls changeStatus on the side menu manager
                    // before movement resumes.
                    SideMenuNextStep.instanceManager.changeStatus();

                    SceneController.instance.setVisibledButtons(true, true, true, false, false);
                    nextStepCloseGuide = false;
                    PersonMovementController.enableTouch = true;
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_eighteen), this);
                    auxObj = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint4.position, positionSpawnPoint4.rotation);
                    gaps.gameObject.SetActive(true);
                    gaps.nextWP();
                    break;
                }
            case 21:
                {
                    Destroy(auxObj);
                    Destroy(auxObj3);

                    PersonMovementController.enableTouch = false;
                    ShotController.enableTouch = true;

                    // Car damage is enabled for the first time, with shooting on and movement off.
                    carExplode.setDamageLife(true);

                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_nineteen), this);
                    // Uses the large marker, spawned without its TriggerManager.
                    auxObj = (GameObject)Object.Instantiate(pointPlayerLarge, positionSpawnPoint5.position, positionSpawnPoint5.rotation);
                    Destroy(auxObj.GetComponent<TriggerManager>());
                    gaps.gameObject.SetActive(false);
                    break;
                }
            case 22:
                {
                    Destroy(auxObj3);
                    Destroy(auxObj);
                    // Shooting stays on while this guide is shown; closing it leads to step 23.
                    ShotController.enableTouch = true;
                    nextStepCloseGuide = true;
                    DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_twenty), this);
                    break;
                }
            case 23:
                {
                    nextStepCloseGuide = false;
                    PersonMovementController.enableTouch = true;

                    // Turns off the dynamic collider before the next marker is walked to.
                    dinamicCollider.SetActive(false);

                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_twenty_one), this);
                    auxObj = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint6.position, positionSpawnPoint6.rotation);
                    gaps.gameObject.SetActive(true);
                    gaps.nextWP();
                    break;
                }
            case 24:
                {
                    Destroy(auxObj3);
                    Destroy(auxObj);

                    PersonMovementController.enableTouch = false;
                    SceneController.instance.setVisibledButtons(false, true, true, false, false);
                    ShotController.enableTouch = true;
                    // Makes the barrier vulnerable for this step, with shooting on and movement
                    // off.
                    BarrierDestroyNextStep.instance.setInvencible(false);
                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_twenty_two), this);
                    auxObj = (GameObject)Object.Instantiate(pointPlayer, positionSpawnPoint7.position, positionSpawnPoint7.rotation);
                    Destroy(auxObj.GetComponent<TriggerManager>());
                    gaps.gameObject.SetActive(false);
                    break;
                }
            case 25:
                {
                    Destroy(auxObj3);
                    Destroy(auxObj);
                    PersonMovementController.enableTouch = false;
                    // Activates the grabbing zombie that was hidden since Start.
                    zumbiAgarrador.SetActive(true);

                    auxObj3 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_twenty_three), this);
                    break;
                }
            case 26:
                {
                    Destroy(auxObj3);
                    Destroy(auxObj);
                    ShotController.enableTouch = false;
                    // Hands control to Update's end sequence; no dialog is shown.
                    showEnd = true;
                    break;
                }
        }
    }

    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
    {
        if (who.whoIAM() == DIALOG_TYPE.Notification)
        {

        }

        // Clicks on any guide this manager listens to advance only while the flag is set.
        if (nextStepCloseGuide)
        {
            nextStep();
        }
    }

    /// <summary>
    /// Replaces the current kept guide with the grab guide and shows both stick highlights, stored
    /// in auxObj2, auxObj and auxObj4, which hideGrabTutorial destroys.
    /// </summary>
    public void showGrabTutorial()
    {
        Destroy(auxObj3);
        auxObj2 = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Tutorial_grab), this);
        auxObj = (GameObject)Object.Instantiate(movementAnalogicPrefab);
        auxObj4 = (GameObject)Object.Instantiate(shotAnalogicPrefab);
    }

    public void hideGrabTutorial()
    {
        Destroy(auxObj2);
        Destroy(auxObj);
        Destroy(auxObj4);
    }

}
