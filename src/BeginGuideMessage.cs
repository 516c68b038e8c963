/*
 * Plays a chain of guide dialogs once the banner object is gone, keeping the game paused until the
 * last one is dismissed. Update shows terms[0] when banner becomes null. Each onClick, whether
 * from the dialog or from the auto timer, shows the next term. After the final term it restores
 * the buttons, resumes the game and destroys this object. With automaticDestroy, each message is
 * closed after timeToDestroy seconds.
 */
using UnityEngine;

public class BeginGuideMessage : MonoBehaviour,GameDialogListener {

    public float timeToDestroy = 5;
    public TRANSLATABLE_TERMS[] terms;
    public GameObject banner;
    public bool automaticDestroy;

    private int indexGuide = 0;
    private GameObject actualMessage;
    private float countTime;
    private bool isShowGuide;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if(isShowGuide)
        {
            countTime -= Time.deltaTime;
            if (countTime <= 0)
            {
                Destroy(actualMessage);
                // A timeout goes through onClick with a null dialog, so it advances the same way a
                // button press does.
                onClick(null, GameDialogButton.BUTTON_1, -1);
            }
        }

        // indexGuide == 0 keeps this from repeating. Example: with three terms, Update shows
        // terms[0], the first two clicks show terms[1] and terms[2], and the third click finds
        // indexGuide 3, not below 3, and ends the sequence.
        if(banner == null && indexGuide == 0)
        {
            actualMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(terms[0]), this);
            SceneController.instance.pauseGameWithoutTimeScale();
            indexGuide++;

            if (automaticDestroy)
            {
                isShowGuide = true;
                countTime = timeToDestroy;
            }
        }
	}

    #region GameDialogListener implementation
    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
    {
        if (indexGuide < terms.Length)
        {
            actualMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(terms[indexGuide]), this);
            indexGuide++;

            if (automaticDestroy)
            {
                isShowGuide = true;
                countTime = timeToDestroy;
            }
        }
        else
        {
            SceneController.instance.setVisibledButtons(true, true, true, true, true);
            SceneController.instance.resumeGame();
            Destroy(gameObject);
        }
    }
    #endregion


}
