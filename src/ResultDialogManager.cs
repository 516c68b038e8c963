/*
 * Runs the mission result screen. Update first slides the title and background to toTitle and
 * toBackground over timeTransition, then starts the info controller. When that stops playing it
 * starts the star rating, and when the rating stops it swaps the skip button for continue. Escape
 * or the skip button forwards skipping to both controllers. setConfig must be called before the
 * rating reaches its last step, because internalStepTwelve reads config.
 */
using UnityEngine;
using UnityEngine.UI;
using MissionProperties;

public class ResultDialogManager : MonoBehaviour {
	public float timeTransition = 1.5f;

	public InformationController infoController;
	public PontuationController pointController;

	public RectTransform title;
	public RectTransform background;
	public RectTransform continueButton;
	public RectTransform skipButton;

	public Vector3 toTitle;
	public Vector3 toBackground;

	public GameObject achievementButton;
	public GameObject restartButton;

	private bool canContinue = false;
	private bool canPlay = true;
	private bool canTransition = true;

	private Vector3 fromTitle;
	private Vector3 fromBackground;
	private float countTime = 0;

	private ResultDialogConfig config;

	public void setConfig(ResultDialogConfig config){
		this.config = config;
	}

	/// <summary>
	/// Called from the rating's final step. The achievement button shows only when at least one
	/// achievement is counted, and restart is always shown.
	/// </summary>
	public void internalStepTwelve(){

		if (config.getCountUnlockedAchievement () > 0) {
			achievementButton.SetActive(true);
		}else{
			achievementButton.SetActive(false);
		}

		restartButton.SetActive (true);

	}

	// Use this for initialization
	void Start () {
		infoController.hide ();
		pointController.setResultDialog(this);
		pointController.hide ();

		// The start positions are taken from the scene layout, so the slides begin wherever the
		// panels were placed.
		fromTitle = title.anchoredPosition3D;
		fromBackground = background.anchoredPosition3D;

		countTime = 0;


		continueButton.gameObject.SetActive (false);
		skipButton.gameObject.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			skip();
		}

		if (canTransition) {
			countTime += Time.deltaTime;

			// Clamping countTime to timeTransition makes alpha exactly 1 on the last frame, so
			// both panels land on their targets.
			if (countTime >= timeTransition) {
				canTransition = false;
				infoController.startShow();
				countTime = timeTransition;
			}

			float alpha = countTime / timeTransition;

			title.anchoredPosition3D = Vector3.Lerp(fromTitle, toTitle, alpha);
			background.anchoredPosition3D = Vector3.Lerp(fromBackground, toBackground, alpha);

		} else if (canPlay){
			if(!infoController.isPlaying()){
				pointController.startShow();
				canPlay = false;
			}
		} else if (!pointController.isPlaying () && !canContinue) {
			continueButton.gameObject.SetActive (true);
			skipButton.gameObject.SetActive (false);
			canContinue = false;
		}
	}

	public void skip(){
		infoController.skipProcess ();
		pointController.skipProcess ();
	}

	public void continueAction(){
		DIALOG_BOX.SHOW_LOADING_DIALOG ("mission_scene");
	}

	public void restartAction(){
		LoadingMissionManager.loadMission (Application.loadedLevelName);
	}

	/// <summary>
	/// Updates the amount shown, then loads the stored profile, adds the gold and saves it back.
	/// </summary>
	public void applyRewardVideo(int amount){
		infoController.applyRewardVideo (amount);

		GALRORAProfile.UserProfile user = GALRORAProfile.UserProfile.recoveryData ();
		user.sumGold (amount);
		
		GALRORAProfile.UserProfile.saveData (user);
	}

	public void achievementButtonClick(){
		if (config.getAchievementsUnlockedMsg () != null) {
			MessageSystemService.showMessage(config.getAchievementsUnlockedMsg());
		}
	}
}
