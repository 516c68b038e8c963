/*
 * Scripts mission thirteen as a StepManager sequence. The player fetches a gallon, which arms the
 * boss trigger. The boss and zombies appear, and the player defends until countDeadZombieDefended
 * kills. The camera then shows the boss reaching the gas station, and a timed escape begins. If
 * the escape timer runs out, the station explodes, the player is killed and the sequence is
 * abandoned. Otherwise notify advances to the explosion cutscene, scoring and the completion
 * dialog.
 */
using UnityEngine;

public class MissionThirteenSteps : StepManager {

	public AudioSource bossSound;
	public float delayToBeginMessage = 0.5f;
	public TRANSLATABLE_TERMS[] beginMessage;
	public float timeToDestroyBeginMessage = 5f;

	public GameObject pointPlayerGallon;

	public TRANSLATABLE_TERMS[] messageGetGallon;
	public float timeToDestroyMessageGetGallon = 5f;
	public GameObject playerGallon;
	public GameObject gasStationGallon;
	public GameObject bossTrigger;

	public TRANSLATABLE_TERMS[] appearBossMessage;
	public float timeToDestroyAppearBossMessage = 5f;
	public GameObject bossAndZombies;
	public Transform lookTarget;
	public float stayLook = 5;
	public float velocityLook = 2;

	public TRANSLATABLE_TERMS[] messagePosDefende;
	public int countDeadZombieDefended = 100;
	public float timeToDestroyMessagePosDefende = 5f;

	public GameObject bossZombiePointGasStation;
	public float delayToFollow = 1f;
	public Transform  targetLookGasStation;
	public float stayLookGasStation = 5;
	public float velocityLookGasStation = 2;

	public TRANSLATABLE_TERMS[] messagePosFireGas;
	public float timeToDestroyMessagePosFireGas = 5f;
	public GameObject pointPlayerFinalize;
	public GasStationManager gasStationManager;
	public ZumbiController bossController;
	public GameObject zombiesParent;
	public float timeToEscape = 8f;
	public Transform targetExplodeGas;
	public float stayTimeExplodeGas = 5;
	public float velocityTimeExplodeGas = 2;

	public GasStationHideTop gashideSystem;
	public float delayExplode = 2f;

	public TRANSLATABLE_TERMS[] finishedMesssage;
	public float timeToDestroyFinishedMessage = 5f;
	public GameObject completeDialog;

	public GameObject explodeStationUI;
	public ProgressBar explodeStationBar;
	public Color beginColor;
	public Color endColor;

	public GameObject fuelTankLeft;
	public GameObject fuelTankRight;

	public ApplyVolumeSound actionSound;
	public ApplyVolumeSound backgroundSound;
	public ApplyVolumeSound alertSound;

	private bool auxBool;
	private float countTime;

	/// <summary>
	/// Both step hooks skip all step work while iAmAlive is false, so the sequence stalls instead
	/// of advancing after the player dies.
	/// </summary>
	protected override void stepAction() {
		if (CharacterLifeController.lifeCharacterReference.iAmAlive()) {
			switch (step) {
			case 1:
				playSoundBoss();
				break;
			case 2:
				showBeginMessage();
				break;
			case 3:
				resumeGameAndShowControls();
				break;
			case 4:
				showPointPlayerGallon ();
				break;
			case 5:
				getGallonAndShowMessage();
				break;
			case 6:
				appearBoss();
				break;
			case 7:
				pauseGameAndShowMessagePosDefende();
				break;
			case 8:
				followGasStationPoint();
				break;
			case 9:
				resumeGame();
				break;
			case 10:
				escapeFromGasStation();
				break;
			case 11:
				followToGasStationExplode();
				break;
			case 12:
				explodeGasStation();
				break;
			case 13:
				finishedMessage();
				break;
			case 14:
				finishedMission();
				break;
			}
		}
	}

	protected override void stepUpdate() {
		if (CharacterLifeController.lifeCharacterReference.iAmAlive()) {
			switch (step) {
			case 6:
				updateDefended ();
				break;
			case 8:
				updateFinishFollow ();
				break;
			case 10:
				countTimeToExplodeGasStation();
				break;
			case 12:
				waitForFollowFinished();
				break;
			}
		}
	}

	/// <summary>
	/// Advances by one step. Steps 2, 4, 5, 9, 10 and 13 do not call nextStep themselves, so they
	/// end when something calls notify or the base class advances.
	/// </summary>
	public override void notify () {
		nextStep ();
	}



	//---------------- step functions  --------------//

	void playSoundBoss () {
		bossSound.Play ();
		applyDelayNextStep (delayToBeginMessage);
	}

	void showBeginMessage() {
		SceneController.instance.pauseGameWithoutTimeScale ();
		showGuideDialog (beginMessage, true, timeToDestroyBeginMessage);
	}

	void resumeGameAndShowControls() {
		SceneController.instance.resumeGame ();
		SceneController.instance.setVisibledButtons (true, true, true, true, true);
		nextStep ();
	}

	void showPointPlayerGallon() {
		pointPlayerGallon.SetActive (true);
	}

	/// <summary>
	/// Swaps the station's gallon for the one carried by the player, enables the boss trigger
	/// object and marks primary objective 1 done.
	/// </summary>
	void getGallonAndShowMessage() {
		showGuideDialog (messageGetGallon, false, timeToDestroyMessageGetGallon);
		playerGallon.SetActive (true);
		gasStationGallon.SetActive (false);
		bossTrigger.SetActive (true);
		MissionObjectives.instance.setFinishedPrimaryObjective(true, 1);
	}

	void appearBoss() {
		bossAndZombies.SetActive (true);
		showGuideDialog (appearBossMessage, false, timeToDestroyAppearBossMessage);
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		FollowTarget.instance.follow (lookTarget, stayLook, velocityLook, true);
		// auxBool means updateDefended must still re-enable spawning and the buttons once the
		// camera follow ends.
		auxBool = true;
		MissionObjectives.instance.setShowPrimaryObjective (true, 2);
		alertSound.playAudio();
		actionSound.playAudio(4);
		backgroundSound.pauseAudio(4);
	}

	void updateDefended () {
		if (auxBool && !FollowTarget.instance.getIsFollow ()) {
			SpawnController.reference.setEnable(true);
			SceneController.instance.setVisibledButtons (true, true, true, true, true);
			auxBool = false;
		}

		// Checked every frame, even before spawning is enabled; reaching the kill count advances
		// to step 7.
		if (SceneController.instance.stats.countDeadZoobies >= countDeadZombieDefended) {
			nextStep();
		}
	}

	void pauseGameAndShowMessagePosDefende() {
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		SceneController.instance.pauseGameWithoutTimeScale();
		showGuideDialog (messagePosDefende, false, timeToDestroyMessagePosDefende);
		// Shows the boss's gas-station trigger and schedules step 8 after delayToFollow. Primary
		// objective 2 is completed and objective 3 is shown.
		bossZombiePointGasStation.SetActive (true);
		applyDelayNextStep (delayToFollow);
		MissionObjectives.instance.setFinishedPrimaryObjective(true, 2);
		MissionObjectives.instance.setShowPrimaryObjective(true, 3);
	}

	void followGasStationPoint() {
		FollowTarget.instance.follow (targetLookGasStation, stayLookGasStation, velocityLookGasStation, true);
	}

	void updateFinishFollow () {
		if (!FollowTarget.instance.getIsFollow ()) {
			nextStep();
		}
	}

	void resumeGame() {
		SceneController.instance.resumeGame ();
		SceneController.instance.setVisibledButtons (true, true, true, true, true);
	}

	void escapeFromGasStation() {
		showGuideDialog (messagePosFireGas, false, timeToDestroyMessagePosFireGas);
		pointPlayerFinalize.SetActive (true);
		// Destroys the boss trigger object along with any guide dialog it is still showing.
		bossZombiePointGasStation.GetComponent<DetectBossTrigger>().clear();
		auxBool = true;
		// The escape timer starts at zero; auxBool guards the one-time failure outcome.
		countTime = 0;
		explodeStationUI.SetActive (true);
		explodeStationBar.setProgressValue (0);
		explodeStationBar.progress_bar.color = beginColor;
		fuelTankLeft.SetActive (false);
		fuelTankRight.SetActive (false);
	}

	/// <summary>
	/// Hides the countdown UI while PushedButton reports isGrabPlayer, and shows it otherwise.
	/// Progress is countTime divided by timeToEscape: with 8 s, 4 s elapsed gives 0.5 and a color
	/// halfway between beginColor and endColor. Once the fraction passes 1, the failure runs once:
	/// the boss is hit, the station explodes, the character is killed and the zombies are removed.
	/// </summary>
	void countTimeToExplodeGasStation () {
		if(PushedButton.referenceButton.isGrabPlayer()) {
			if(explodeStationUI.activeSelf) {
				explodeStationUI.SetActive(false);
			}
		} else {
			if(!explodeStationUI.activeSelf) {
				explodeStationUI.SetActive(true);
			}
		}
		countTime += Time.deltaTime;
		float value = countTime / timeToEscape;
		if (value > 1 && auxBool) {
			SpawnController.reference.setApplyZombieStats(false);
			bossController.setGotShot(true);
			bossController.onHit(5000000f, Vector3.zero, Vector3.zero);
			gasStationManager.explodeMySelf();
			CharacterLifeController.lifeCharacterReference.killCharacter();
			auxBool = false;
			// 128 matches no case in either switch, so later step actions and updates do nothing.
			step = 128;
			explodeStationUI.SetActive (false);
			actionSound.stopAudio(4);
			backgroundSound.playAudio(4);
			// DestroyImmediate removes the zombie parent in this frame rather than at the end of
			// it.
			DestroyImmediate(zombiesParent);
		}
		explodeStationBar.setProgressValue (value);
		explodeStationBar.progress_bar.color = Color.Lerp (beginColor, endColor, value);
	}

	void followToGasStationExplode() {
		SceneController.instance.pauseGameWithoutTimeScale();
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		// The camera follows the boss, and explodeGasStation runs after delayExplode.
		FollowTarget.instance.follow (bossController.transform, stayTimeExplodeGas, velocityTimeExplodeGas, true);
		bossController.setGotShot (true);
		applyDelayNextStep(delayExplode);
		// Starts the roof fade to hideColor directly, without waiting for the tag trigger.
		gashideSystem.changeColorMaterial (gashideSystem.hideColor);
		explodeStationUI.SetActive (false);
		actionSound.stopAudio(4);
		backgroundSound.playAudio(4);
	}

	/// <summary>
	/// Resumes play, stops zombie and item spawning, explodes the station, and applies a very large
	/// hit to the boss and to each zombie under zombiesParent. waitForFollowFinished then advances
	/// once the camera follow ends.
	/// </summary>
	void explodeGasStation() {
		SceneController.instance.resumeGame ();
		SpawnController.reference.setApplyZombieStats(false);
		SpawnController.reference.setEnable (false);
		SpawnController.reference.spawnItens = false;
		gasStationManager.explodeMySelf();
		bossController.onHit(5000000f, Vector3.zero, Vector3.zero);
		ZumbiController[] zombies = zombiesParent.GetComponentsInChildren<ZumbiController>();
		for(int i = 0; i < zombies.Length; i++) {
			zombies[i].onHit(5000000f, Vector3.zero, Vector3.zero);
		}

	}

	void waitForFollowFinished () {
		if(!FollowTarget.instance.getIsFollow()) {
			nextStep();
		}
	}

	void finishedMessage () {
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		SceneController.instance.pauseGameWithoutTimeScale();
		showGuideDialog (finishedMesssage, true, timeToDestroyFinishedMessage);
	}

	void finishedMission() {
		checkObjectives ();
		Instantiate (completeDialog);
	}

	/// <summary>
	/// Scores the secondary objectives. Index 1 is set when the absolute gap between timePlayed and
	/// maxSecondsToFinalizeScene reaches 360. Index 2 is set when comparisonFloatValues accepts
	/// life against 100 with 0.1.
	/// </summary>
	void checkObjectives() {
		MissionObjectives.instance.finishedMission ();

		float timeMax = 0;
		timeMax = 360;
		float passedTime = UtilsClass.Abs (SceneController.instance.stats.timePlayed - SceneController.instance.
		                                   maxSecondsToFinalizeScene);
		if(passedTime >= timeMax) {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
		}

		if (UtilsClass.comparisonFloatValues (SceneController.instance.stats.life, 100, 0.1f)) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 2);
		}

	}

}
