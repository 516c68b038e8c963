using UnityEngine;
using UnityEngine.UI;

// Information panel of the result dialog: once shown, counts the round's gold, score, kills and
// time up from zero over timeToCount seconds; after a death it also shows the score lost. The
// reward video's gold is added to the gold shown. ResultDialogManager starts the star panel
// (PontuationController) when isPlaying turns false.
public class InformationController : MonoBehaviour {
	// Score taken by the death rule, as a negative number; set by SceneController.
	public static long lostScore;

	public GameObject[] elements;
	public Text goldText;
	public Text scoreText;
	public Text zombiesText;
	public Text timeText;
	public Text rewardVideoText;
	public GameObject lostScoreObject;
	public Text lostScoreText;

	public float timeToCount = 3 / 2f;

	private float gold;
	private float score;
	private int countDeadZoobies;
	private float timePlayed;

	private float countTime = 0;
	private bool isPlay = false;
	private bool isSkipping = false;

	public void hide(){
		isPlay = false;
		setActiveElements (false);
		if (lostScoreObject != null) {
			lostScoreObject.SetActive (false);
		}
		if (rewardVideoText != null) {
			rewardVideoText.gameObject.SetActive (false);
		}
	}

	public void startShow(){
		SceneStats stats = SceneController.instance.stats;
		bool dead = SceneController.instance.saveMode == SceneController.SAVE_MODE.DEAD;
		// The score is already cut by the death rule; the gold is cut only on the profile (x0.8).
		gold = dead ? stats.gold * 0.8f : stats.gold;
		score = stats.score;
		countDeadZoobies = stats.countDeadZoobies;
		timePlayed = stats.timePlayed;

		setActiveElements (true);
		if (lostScoreObject != null) {
			lostScoreObject.SetActive (dead);
		}
		if (lostScoreText != null) {
			lostScoreText.text = UtilsClass.formatFloat (lostScore);
		}

		countTime = 0;
		isPlay = true;
		showValues (isSkipping ? 1f : 0f);
	}

	public bool isPlaying(){
		return isPlay;
	}

	// Ends the count at once, or as soon as it starts when called before startShow.
	public void skipProcess(){
		isSkipping = true;
	}

	public void applyRewardVideo(int amount){
		gold += amount;
		if (rewardVideoText != null) {
			rewardVideoText.gameObject.SetActive (true);
			rewardVideoText.text = "+" + UtilsClass.formatFloat (amount);
		}
		if (!isPlay) {
			showValues (1f);
		}
	}

	void Update () {
		if (!isPlay) {
			return;
		}

		countTime += Time.deltaTime;

		if (isSkipping || countTime >= timeToCount) {
			countTime = timeToCount;
			isPlay = false;
		}

		showValues (timeToCount > 0 ? countTime / timeToCount : 1f);
	}

	private void showValues(float alpha){
		if (goldText != null) {
			goldText.text = UtilsClass.formatFloat (Mathf.Round (gold * alpha));
		}
		if (scoreText != null) {
			scoreText.text = UtilsClass.formatFloat (Mathf.Round (score * alpha));
		}
		if (zombiesText != null) {
			zombiesText.text = UtilsClass.formatInt (Mathf.RoundToInt (countDeadZoobies * alpha));
		}
		if (timeText != null) {
			timeText.text = UtilsClass.formatTime ((int) (timePlayed * alpha));
		}
	}

	private void setActiveElements(bool active){
		if (elements == null) {
			return;
		}
		for (int i = 0; i < elements.Length; i++) {
			elements[i].SetActive (active);
		}
	}
}
