/*
 * Works out a 0–5 star rating from end-of-mission stats, plays it as a frame-driven animation and
 * saves it. calculateCountStars runs in Start and fixes starCount and the tag text. Nothing moves
 * until startShow sets isPlay. Update then dispatches on step: the even steps 0–8 slide a star
 * from starPos to the origin, and the odd steps 1–9 pulse that star's scale up and back. Each
 * pulse then reveals the next star while starCount lasts, or jumps to the tag step. Steps 10–11
 * show and pulse the level tag, and step 12 shows the follow-up panels, saves the rating and
 * stops.
 */
using UnityEngine;
using UnityEngine.UI;
using MissionProperties;

public class PontuationController : MonoBehaviour {
	public GameObject emptyStarGood;
	public GameObject emptyStarGood2;
	public GameObject emptyStarVeryGood;
	public GameObject emptyStarGreat;
	public GameObject emptyStarPerfect;
	public GameObject tagLevel;
	public GameObject objectives;

	public Text tagLevelText;

	public RectTransform starGood;
	public RectTransform starGood2;
	public RectTransform starVeryGood;
	public RectTransform starGreat;
	public RectTransform starPerfect;

	public TRANSLATABLE_TERMS oneStar;
	public TRANSLATABLE_TERMS twoStar;
	public TRANSLATABLE_TERMS threeStar;
	public TRANSLATABLE_TERMS fourStar;
	public TRANSLATABLE_TERMS fiveStar;
	public TRANSLATABLE_TERMS failStar;

	public Vector3 starPos;

	public Vector3 originalScale;
	public Vector3 effectScale;
	public Vector3 effectScaleTag;
	
	/// <summary>
	/// Timings in seconds: a 2.5 s slide, 0.6 s per half of a star pulse, 0.4 s per half of the tag
	/// pulse and a 0.6 s wait before the tag.
	/// </summary>
	public float timeToTransition = 5 / 2f;
	public float timeToScaleElement = 3 / 5f;
	public float timeToScaleTag = 4 / 10f;
	public float delayTag = 6/10f;

	private float gainGold; 
	private float gainScore;
	private int countDeadKills;

	private int lifePlayer;

	private bool isPlay = false;

	/// <summary>
	/// Sets the direction of the pulse timer: +1 while a pulse grows and −1 while it shrinks back.
	/// Each slide step resets it to 1 before a pulse starts.
	/// </summary>
	private sbyte auxCoef = 1;
	/// <summary>
	/// This is the current stage for Update's switch. tagStep (10) is where the sequence jumps when
	/// no stars remain to reveal.
	/// </summary>
	private byte step = 0;
	private readonly byte tagStep = 10;

	/// <summary>
	/// Counts the stars still to reveal and is decremented as each star is activated. numberOfStars
	/// keeps the full total for saving.
	/// </summary>
	private byte starCount = 0;

	private byte numberOfStars = 0;

	/// <summary>
	/// The timer is shared by every step, and each step resets or clamps it when it hands over to
	/// the next.
	/// </summary>
	private float countTime = 0;

	/// <summary>
	/// This is false during the growing half of a pulse and true during the shrinking half.
	/// </summary>
	private bool auxBool = false;

	public AudioClip starSound;
	public AudioClip hitSound;

	private AudioSource myAudio;
	private bool isSkipping = false;

	public GameObject objectiveDialog;
	public GameObject rewardVideo;

	// Use this for initialization
	void Start () {
		calculateCountStars ();
		myAudio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isPlay) {
			switch (step) {
			case 0:
				stepZero ();
				break;

			case 1:
				stepOne ();
				break;

			case 2:
				stepTwo ();
				break;

			case 3:
				stepThree ();
				break;
			
			case 4:
				stepFour ();
				break;

			case 5:
				stepFive ();
				break;

			case 6:
				stepSix ();
				break;

			case 7:
				stepSeven ();
				break;
			
			case 8:
				stepEight ();
				break;

			case 9:
				stepNine ();
				break;

			case 10:
				stepTen();
				break;

			case 11:
				stepEleven();
				break;

			case 12:
				stepTwelve ();
				break;
			}

		}
	}

	private ResultDialogManager resultDialog;
	
	public void setResultDialog(ResultDialogManager resultDialog){
		this.resultDialog = resultDialog;
	}
	
	/// <summary>
	/// Shows all five empty slots and starts playback. With at least one star earned, the first
	/// star is placed at starPos and uses up one count. Otherwise the sequence goes straight to the
	/// tag step, so a failed mission shows only the red tag.
	/// </summary>
	public void startShow(){
		emptyStarGood.SetActive (true);
		emptyStarGood2.SetActive (true);
		emptyStarGreat.SetActive (true);
		emptyStarPerfect.SetActive (true);
		emptyStarVeryGood.SetActive (true);

		countTime = 0;

		isPlay = true;

		if (starCount > 0) {
			starGood.anchoredPosition3D = starPos;
			starGood.gameObject.SetActive (true);
			starCount--;
		} else {
			step = tagStep;
		}


	}

	/// <summary>
	/// ResultDialogManager calls this in Start, so no slot, star or tag is visible before
	/// startShow.
	/// </summary>
	public void hide(){
		emptyStarGood.SetActive (false);
		emptyStarGood2.SetActive (false);
		emptyStarGreat.SetActive (false);
		emptyStarPerfect.SetActive (false);
		emptyStarVeryGood.SetActive (false);
		tagLevel.SetActive (false);

		starGood.gameObject.SetActive (false);
		starGood2.gameObject.SetActive (false);
		starGreat.gameObject.SetActive (false);
		starPerfect.gameObject.SetActive (false);
		starVeryGood.gameObject.SetActive (false);
	}

	public bool isPlaying(){
		return isPlay;
	}
	
	public void pause(){
		isPlay = false;
	}
	
	public void resume(){
		isPlay = true;
	}

	private void nextStep(){
		step++;
	}

	/// <summary>
	/// While skipping, countTime is forced to float.MaxValue so the completion branch runs in this
	/// same frame. For example, with timeToTransition 2.5 and countTime 1.25, the star sits halfway
	/// between starPos and the origin. The clip is set to starSound here, and the later slide steps
	/// replay it.
	/// </summary>
	private void stepZero(){
		countTime += Time.deltaTime;

		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= timeToTransition) {
			countTime = 0;

			auxBool = false;
			auxCoef = 1;
			starGood.anchoredPosition3D = Vector3.zero;

			nextStep();
			myAudio.clip = starSound;
			myAudio.Play ();
		} else {
			starGood.anchoredPosition3D = Vector3.Lerp(starPos, Vector3.zero, countTime / timeToTransition);
		}
	}

	/// <summary>
	/// The pulse works like this: countTime rises to timeToScaleElement, where it is clamped and
	/// reversed, then falls back to 0. The Slerp ratio therefore goes 0→1→0, and the scale goes
	/// original→effect→original. At 0, the next star is placed at starPos and activated and the
	/// count drops by one. When no star is left, step jumps to tagStep. Skipping does the same
	/// reveal at once, without the pulse.
	/// </summary>
	private void stepOne(){

		if (isSkipping) {
			if (starCount > 0) {
				starGood2.anchoredPosition3D = starPos;
				starGood2.gameObject.SetActive (true);
				starCount--;
				nextStep ();
			} else {
				step = tagStep;
			}

			return;
		}

		countTime += Time.deltaTime * auxCoef;
		
		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				if (starCount > 0) {
					starGood2.anchoredPosition3D = starPos;
					starGood2.gameObject.SetActive (true);
					starCount--;
					nextStep ();
				}else{
					step  = tagStep;
				}
			}
		} else {
			if (countTime >= timeToScaleElement) {
				countTime = timeToScaleElement;
				auxBool = true;
				auxCoef = -1;
			}
		}	

		starGood.localScale = Vector3.Slerp (originalScale, effectScale, countTime / timeToScaleElement);
	}

	private void stepTwo(){
		countTime += Time.deltaTime;

		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= timeToTransition) {
			countTime = 0;
			
			auxBool = false;
			auxCoef = 1;
			starGood2.anchoredPosition3D = Vector3.zero;

			nextStep();
			myAudio.Play();
		} else {
			starGood2.anchoredPosition3D = Vector3.Lerp(starPos, Vector3.zero, countTime / timeToTransition);
		}
	}

	/// <summary>
	/// This step follows the same pulse pattern: it pulses starGood2 and reveals starVeryGood.
	/// </summary>
	private void stepThree(){
		countTime += Time.deltaTime * auxCoef;


		if (isSkipping) {
			if (starCount > 0) {
				starVeryGood.anchoredPosition3D = starPos;
				starVeryGood.gameObject.SetActive (true);
				starCount--;
				nextStep ();
			} else {
				step = tagStep;
			}
			
			return;
		}

		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				if(starCount > 0){
					starVeryGood.anchoredPosition3D = starPos;
					starVeryGood.gameObject.SetActive (true);
					starCount--;
					nextStep();
				}else{
					step = tagStep;
				}
			}
		} else {
			if (countTime >= timeToScaleElement) {
				countTime = timeToScaleElement;
				auxBool = true;
				auxCoef = -1;
			}
		}	
		
		starGood2.localScale = Vector3.Slerp (originalScale, effectScale, countTime / timeToScaleElement);
	}

	private void stepFour(){
		countTime += Time.deltaTime;

		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= timeToTransition) {
			countTime = 0;
			
			auxBool = false;
			auxCoef = 1;
			starVeryGood.anchoredPosition3D = Vector3.zero;
			
			nextStep();
			myAudio.Play();
		} else {
			starVeryGood.anchoredPosition3D = Vector3.Lerp(starPos, Vector3.zero, countTime / timeToTransition);
		}
	}
	
	/// <summary>
	/// It pulses starVeryGood and reveals starGreat.
	/// </summary>
	private void stepFive(){
		countTime += Time.deltaTime * auxCoef;

		if (isSkipping) {
			if (starCount > 0) {
				starGreat.anchoredPosition3D = starPos;
				starGreat.gameObject.SetActive (true);
				starCount--;
				nextStep ();
			} else {
				step = tagStep;
			}
			
			return;
		}
		
		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				if(starCount > 0){
					starGreat.anchoredPosition3D = starPos;
					starGreat.gameObject.SetActive (true);
					starCount--;
					nextStep();
				}else{
					step = tagStep;
				}
			}
		} else {
			if (countTime >= timeToScaleElement) {
				countTime = timeToScaleElement;
				auxBool = true;
				auxCoef = -1;
			}
		}	
		
		starVeryGood.localScale = Vector3.Slerp (originalScale, effectScale, countTime / timeToScaleElement);
	}

	private void stepSix(){
		countTime += Time.deltaTime;
		
		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= timeToTransition) {
			countTime = 0;
			
			auxBool = false;
			auxCoef = 1;
			starGreat.anchoredPosition3D = Vector3.zero;
			
			nextStep();
			myAudio.Play();
		} else {
			starGreat.anchoredPosition3D = Vector3.Lerp(starPos, Vector3.zero, countTime / timeToTransition);
		}
	}
	
	/// <summary>
	/// It pulses starGreat and reveals starPerfect.
	/// </summary>
	private void stepSeven(){
		countTime += Time.deltaTime * auxCoef;
		
		if (isSkipping) {
			if (starCount > 0) {
				starPerfect.anchoredPosition3D = starPos;
				starPerfect.gameObject.SetActive (true);
				starCount--;
				nextStep ();
			} else {
				step = tagStep;
			}
			
			return;
		}
		
		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				if(starCount > 0){
					starPerfect.anchoredPosition3D = starPos;
					starPerfect.gameObject.SetActive (true);
					starCount--;
					nextStep();
				}else{
					step = tagStep;
				}
			}
		} else {
			if (countTime >= timeToScaleElement) {
				countTime = timeToScaleElement;
				auxBool = true;
				auxCoef = -1;
			}
		}	
		
		starGreat.localScale = Vector3.Slerp (originalScale, effectScale, countTime / timeToScaleElement);
	}

	private void stepEight(){
		countTime += Time.deltaTime;

		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= timeToTransition) {
			countTime = 0;
			
			auxBool = false;
			auxCoef = 1;
			starPerfect.anchoredPosition3D = Vector3.zero;
			
			nextStep();
			myAudio.Play();
		} else {
			starPerfect.anchoredPosition3D = Vector3.Lerp(starPos, Vector3.zero, countTime / timeToTransition);
		}
	}
	
	/// <summary>
	/// After the fifth star there is nothing more to reveal, so the pulse always ends by moving on
	/// to the tag step.
	/// </summary>
	private void stepNine(){
		countTime += Time.deltaTime * auxCoef;
		
		if (isSkipping) {
			nextStep ();
			return;
		}
		
		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				nextStep();
			}
		} else {
			if (countTime >= timeToScaleElement) {
				countTime = timeToScaleElement;
				auxBool = true;
				auxCoef = -1;
			}
		}	
		
		starPerfect.localScale = Vector3.Slerp (originalScale, effectScale, countTime / timeToScaleElement);
	}

	/// <summary>
	/// Waits delayTag seconds, then shows the tag and switches the clip to hitSound.
	/// </summary>
	private void stepTen(){
		countTime += Time.deltaTime;

		if (isSkipping) {
			countTime = float.MaxValue;
		}

		if (countTime >= delayTag) {
			tagLevel.SetActive(true);
			nextStep ();
			auxBool = false;
			auxCoef = 1;
			countTime = 0;

			myAudio.clip = hitSound;
			myAudio.Play();
		}
	}

	/// <summary>
	/// Pulses the tag's scale toward effectScaleTag, using the same up-and-back timer as the stars
	/// but with timeToScaleTag.
	/// </summary>
	private void stepEleven(){
		if (isSkipping) {
			nextStep ();
			return;
		}

		countTime += Time.deltaTime * auxCoef;
		
		if (auxBool) {
			if (countTime <= 0) {
				countTime = 0;
				nextStep();
			}
		} else {
			if (countTime >= timeToScaleTag) {
				countTime = timeToScaleTag;
				auxBool = true;
				auxCoef = -1;
			}
		}	
		
		tagLevel.GetComponent<RectTransform>().localScale = Vector3.Slerp (originalScale, effectScaleTag, countTime / timeToScaleTag);
	}

	/// <summary>
	/// Runs only once, because pause() clears isPlay. resultDialog must already be set through
	/// setResultDialog. The stars are saved into the stats of the current mission type.
	/// </summary>
	private void stepTwelve(){
		objectives.SetActive (true);
		rewardVideo.SetActive (true);

		resultDialog.internalStepTwelve ();

		MissionStats stats = MissionStats.loadMissionStats(SceneController.instance.missionType);

		stats.registerPontuation (numberOfStars);

		MissionStats.saveMissionStats(stats.getMissionType(), stats, true);
		
		stats = null;
		pause ();
	}

	/// <summary>
	/// A DEAD or OUT_TIME mission gives 0 stars, the failStar term and a red tag. Otherwise the
	/// base value is 2 plus the weighted gold, score, kills and completed secondary objectives. For
	/// example, 100 gold × 0.01 + 20 kills × 0.1 + 1 objective × 1 gives 2 + 1 + 2 + 1 = 6, which
	/// is 3 stars. The cut-offs are ≤3, ≤5, ≤7, ≤9 and above 9.
	/// </summary>
	private void calculateCountStars(){
		float value = 0;

		if (SceneController.instance.saveMode == SceneController.SAVE_MODE.DEAD || SceneController.instance.saveMode == SceneController.SAVE_MODE.OUT_TIME) {
			starCount = 0;
			tagLevelText.text = TranslatorFactory.getTranslater().getTerm (failStar);
			tagLevelText.color = Color.red;
			tagLevel.GetComponent<Image>().color = Color.red;
			return;
		} else {
			value = 2;
		}

		float coefecientGold = MissionObjectives.instance.coeficientGold;
		float coefecientScore = MissionObjectives.instance.coeficientScore;
		float coefecientZombie = MissionObjectives.instance.coeficientZombie;
		float coefecientPoints = MissionObjectives.instance.coeficientObjectives;

		gainGold = SceneController.instance.stats.gold;
		gainScore = SceneController.instance.stats.score;
		countDeadKills = SceneController.instance.stats.countDeadZoobies;
		int countObjective = MissionObjectives.instance.getCountSecundaryObjectivesComplete ();

		value += (gainGold * coefecientGold) + (gainScore * coefecientScore) + (countDeadKills * coefecientZombie) + (countObjective * coefecientPoints);

		if (value <= 3) {
			starCount = 1;
			tagLevelText.text = TranslatorFactory.getTranslater().getTerm(oneStar);
		} else 
			if (value <= 5) {
				starCount = 2;
				tagLevelText.text = TranslatorFactory.getTranslater().getTerm(twoStar);
		} else if (value <= 7) {
				starCount = 3;
				tagLevelText.text = TranslatorFactory.getTranslater().getTerm(threeStar);
		} else if (value <= 9) {
				starCount = 4;
				tagLevelText.text = TranslatorFactory.getTranslater().getTerm(fourStar);
		} else if(value > 9){
				starCount = 5;
				tagLevelText.text = TranslatorFactory.getTranslater().getTerm(fiveStar);
		}

		numberOfStars = starCount;
	}

	public void openObjectiveDialog(){
		// Creates a new copy of the prefab on every call.
		Instantiate (objectiveDialog);
	}

	/// <summary>
	/// Mutes the audio instead of stopping it. The flag is read by every step and is never cleared,
	/// so the rest of the sequence finishes step by step at once.
	/// </summary>
	public void skipProcess(){
		myAudio.mute = true;
		isSkipping = true;
	}
}
