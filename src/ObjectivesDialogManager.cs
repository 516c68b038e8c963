/*
 * Opens the mission objectives panel and pauses the game if it was running. It fills up to four
 * primary and four secondary slots from MissionObjectives, and switches between the two tabs. On
 * close, or when Escape is pressed, it resumes only a pause it made itself and then destroys the
 * dialog root.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectivesDialogManager : MonoBehaviour
{
    public GameObject primaryObjectives, secundaryObjectives;
    public GameObject primaryObjective1, primaryObjective2, primaryObjective3, primaryObjective4;

    public GameObject checkPrimary1, checkPrimary2, checkPrimary3, checkPrimary4;
    public GameObject checkSecundary1, checkSecundary2, checkSecundary3, checkSecundary4;

    public GameObject secundaryObjective1, secundaryObjective2, secundaryObjective3, secundaryObjective4;

    MissionObjectives missionObj;
    bool openedPrimary = true;

    /// <summary>
    /// Whether the game was running when the panel opened; closeMe resumes only in that case, so an
    /// earlier pause survives.
    /// </summary>
    private bool canResume = true;

    void Start()
    {
        missionObj = MissionObjectives.instance;

        canResume = !SceneController.instance.isPaused();

        // resumeGame toggles, so on a running game this pauses it; an existing pause is left as
        // it is.
        if (!SceneController.instance.isPaused())
        {
            SceneController.instance.resumeGame();
        }

        TRANSLATABLE_TERMS[] terms = missionObj.getPrimaryObjectives();
        bool[] shows = missionObj.getShowPrimaryObjectives();
        bool[] finished = missionObj.getFinishedPrimaryObjectives();

        enableObjective(terms, shows, finished, 0, primaryObjective1, checkPrimary1);
        enableObjective(terms, shows, finished, 1, primaryObjective2, checkPrimary2);
        enableObjective(terms, shows, finished, 2, primaryObjective3, checkPrimary3);
        enableObjective(terms, shows, finished, 3, primaryObjective4, checkPrimary4);

        terms = missionObj.getSecundaryObjectives();
        // Secondary objectives have no visibility flags, so each slot shows whenever a term exists
        // at its index.
        shows = new bool[]{ true, true, true, true };
        finished = missionObj.getFinishedSecundaryObjectives();

        enableObjective(terms, shows, finished, 0, secundaryObjective1, checkSecundary1);
        enableObjective(terms, shows, finished, 1, secundaryObjective2, checkSecundary2);
        enableObjective(terms, shows, finished, 2, secundaryObjective3, checkSecundary3);
        enableObjective(terms, shows, finished, 3, secundaryObjective4, checkSecundary4);

        // The panel always opens on the primary tab.
        changeToPrimary();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            closeMe();
        }
    }

    public void closeMe()
    {
        if (SceneController.instance.isPaused() && canResume)
        {
            SceneController.instance.resumeGame();
        }

        // The dialog root is two levels above this component's object.
        Destroy(transform.parent.transform.parent.gameObject);
    }

    public void changeToPrimary()
    {
        secundaryObjectives.SetActive(false);
        primaryObjectives.SetActive(true);
        openedPrimary = true;
    }

    public void changeToSecundary()
    {
        secundaryObjectives.SetActive(true);
        primaryObjectives.SetActive(false);
        openedPrimary = false;
    }

    /// <summary>
    /// Only the terms length is bounds-checked, so shows and finisheds need at least index+1
    /// entries whenever a term exists there. For example, with two terms, slots 0 and 1 are filled
    /// and slots 2 and 3 are hidden along with their checks.
    /// </summary>
    void enableObjective(TRANSLATABLE_TERMS[] terms, bool[] shows, bool[] finisheds, int index, GameObject obj, GameObject check)
    {
        if (terms.Length > index && shows[index])
        {
            obj.SetActive(true);

            obj.GetComponent<Text>().text = TranslatorFactory.getTranslater().getTerm(terms[index]);

            check.SetActive(finisheds[index]);
        }
        else
        {
            obj.SetActive(false);
            check.SetActive(false);
        }
    }
}
