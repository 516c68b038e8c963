/*
 * Runs a mission intro banner. After a start delay it pauses the game, slides the background from
 * rightHide to centerShow, holds it there, slides it toward leftHide, then resumes the game and
 * spawns the objectives dialog. Update dispatches on a byte state (0 delay, 1 slide in, 2 hold, 3
 * slide out, 4 wait for dialog), and Escape or a new touch can jump straight to state 4. Once the
 * spawned dialog is gone the object destroys itself, optionally re-enabling the scene buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class InitialBannerManager : MonoBehaviour {

    public static InitialBannerManager instance = null;

    public RectTransform backgroundImage;
    public Text missionNumber;
    public Text missionName;
    public GameObject ObjectivesDialog;
    public TRANSLATABLE_TERMS missionNumberTerm;
    public TRANSLATABLE_TERMS missionNameTerm;
    public float timeFadeIn;
    public float timeDelayBetweenFades;
    public float timeFadeOut;
    public Vector3 rightHide;
    public Vector3 centerShow;
    public Vector3 leftHide;
    public float delayStarted = 0.5f;
    public bool beginDisableButtons = true;
    public bool endEnableButtons;
    public bool enableSkip = true;    

    private float count;
    /// <summary>
    /// Update acts on values 0 to 4 only; any other value makes a frame do nothing beyond the skip
    /// checks.
    /// </summary>
    private byte stateTransition;
    private GameObject dialog;

    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start () {
        missionNumber.text = TranslatorFactory.getTranslater().getTerm(missionNumberTerm);
        missionName.text = TranslatorFactory.getTranslater().getTerm(missionNameTerm);
        count = 0;
        stateTransition = 0;
        if (this.beginDisableButtons)
        {
            SceneController.instance.setVisibledButtons(false, false, false, false, false);
        }
        
        // Starts off screen on the right so the first slide-in frame lerps from there.
        backgroundImage.anchoredPosition3D = rightHide;
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.skipBanner();
        }

        for (int i = 0; i < Input.touches.Length; i++)
        {
            if (Input.touches[i].phase == TouchPhase.Began)
            {
                this.skipBanner();
            }
        }        

        switch (stateTransition)
        {
            case 0:
                this.updateDelayStarted();
                break;
            case 1:
                this.updateFadeIn();
            break;
            case 2:
                this.updateDelayFades();
            break;
            case 3:
                this.updateFadeOut();
            break;
            case 4:
                this.selfDestroy();
            break;
        }
	}

    public void updateDelayStarted()
    {
        // Counts down the public field itself, so the start delay runs only once per instance.
        delayStarted -= Time.deltaTime;
        if (delayStarted < 0)
        {
            SceneController.instance.pauseGameWithoutTimeScale();
            stateTransition = 1;
        }
    }    

    private void updateFadeIn()
    {
        count += Time.deltaTime;
        // Fraction of the slide done; with timeFadeIn 0.5 and count 0.25 the banner sits halfway
        // between rightHide and centerShow.
        float inter = count / timeFadeIn;
        if (inter >= 1)
        {
            inter = 1;
            this.stateTransition = 2;//Mudanca de estado
            count = 0;//Reset do contador
        }
        backgroundImage.anchoredPosition3D = Vector3.Lerp(rightHide, centerShow, inter);
    }

    private void updateDelayFades()
    {        
        count += Time.deltaTime;
        if (count >= timeDelayBetweenFades)
        {
            stateTransition = 3;//Mudanca de estado
            // The slide-out counts down from timeFadeOut, so the counter is preloaded with it
            // instead of being zeroed.
            count = timeFadeOut;//Reset do contador
        }
        
    }

    private void updateFadeOut()
    {
        count -= Time.deltaTime;
        // inter falls from 1 to 0, so the lerp moves from centerShow toward leftHide.
        float inter = count / timeFadeOut;
        if (inter <= 0)
        {
            SceneController.instance.resumeGame();
            inter = 0;
            this.stateTransition = 4;//Mudanca de estado

            // The dialog is spawned only when inter reaches 0; state 4 then waits for it to be
            // destroyed.
            dialog = Instantiate<GameObject>(ObjectivesDialog);
        }
        backgroundImage.anchoredPosition3D = Vector3.Lerp(leftHide, centerShow, inter);
    }    

    private void selfDestroy()
    {
        // Unity's overloaded equality makes a destroyed dialog compare equal to null, so the
        // banner stays until the objectives dialog is closed.
        if (dialog == null)
        {
            if (this.endEnableButtons)
            {
                SceneController.instance.setVisibledButtons(true, true, true, true, true);
            }
            
            Destroy(this.gameObject);
            instance = null;
        }        
    }

    private void skipBanner()
    {
        // Skipping works only in states 1 to 3, after the game was paused, and only once, because
        // enableSkip is cleared below.
        if (this.enableSkip && stateTransition >= 1 && stateTransition <= 3)
        {
            SceneController.instance.resumeGame();
            Destroy(dialog);
            dialog = Instantiate<GameObject>(ObjectivesDialog);
            stateTransition = 4;
            this.backgroundImage.anchoredPosition3D = leftHide;            
            this.enableSkip = false;
        }
    }
}
