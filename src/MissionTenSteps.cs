/*
 * Scripts mission ten as a numbered StepManager sequence. stepAction runs when a step begins.
 * stepUpdate runs each frame for steps that wait on a timer, a camera follow or a kill count. The
 * sequence plays a burst of shot sounds, a cutscene with an exploding zombie and ragdolls, enables
 * spawning and pans to the zombies, waits for 160 kills, reveals the boss, then scores objectives
 * and shows a completion dialog. Several steps reuse the shared countTime and auxBool, each
 * resetting them when it starts.
 */
using UnityEngine;

public class MissionTenSteps : StepManager {

	public float delayToStartMovie = 0.8f;

	public AudioSource shotSound;

	public int countShots=3;
	public float delayBetweenShots = 0.250f;

	public TRANSLATABLE_TERMS[]	messagePosShot;
	public float timeToDestroymessagePosShot = 5f;

	public float delayToFollow = 0.8f;
	public CharacterBehaviorMissionTen police;
	public CharacterBehaviorMissionTen zombie;
	public ExplodeZombieBehaviorMissionTen explodeZombie;
	public Transform targetLook;
	public float stayLook;
	public float velocityLook;

	public float delayToActivateRagdoll = 0.5f;
	public RagDollController zombie1;
	public RagDollController zombie2;

	public GameObject zombies;

	public TRANSLATABLE_TERMS[]	messagePosMovie;
	public float timeToDestroyMessagePosMovie = 5f;

	public float delayToFollowZombies = 1f;
	public Transform southZombiesLook;
	public float southLookStay;
	public float southLookVelocity;

	public TRANSLATABLE_TERMS[]	messageAppearBoss;
	public float timeToDestroyMessageAppearBoss = 5f;

	public GameObject bossZombie;
	public Transform targetLookBoss;
	public float stayLookBoss;
	public float velocityLookBoss;
	public GameObject completedDialog;

	public ApplyVolumeSound actionSound;
	public ApplyVolumeSound backgroundSound;
	public ApplyVolumeSound alertSound;

	public GameObject lookZombies;

	private float countTime;
	private bool auxBool = true;

	public override void notify() {
		nextStep ();
	}

	/// <summary>
	/// Start actions. Steps with no stepUpdate case call nextStep themselves. Step 14 has no case
	/// here and only does update work.
	/// </summary>
	protected override void stepAction() {
		switch(step) {
		case 1:
			applyDelayStep(delayToStartMovie);
			break;
		case 2:
			playShotSound();
			break;
		case 3:
			showMessagePosShot();
			break;
		case 4:
			applyDelayStep(delayToFollow);
			break;
		case 5:
			startZombieAndLook();
			break;
		case 6:
			applyDelayStep(delayToActivateRagdoll);
			break;
		case 7:
			activateRagdoll();
			break;
		case 8:
			activateZombiesAndSpawn();		
			break;
		case 9:
			showMessagePosMovie();
			break;
		case 10:
			applyDelayStep(delayToFollowZombies);
			break;
		case 11:
			followTargetParameters(southZombiesLook,southLookStay,southLookVelocity);
			break;
		case 12:
			showMessagePosFollowAndShowButtons();
			break;
		case 13:
			appearBoss();
			break;
		// Step 15 forwards straight to 16 as soon as step 14's update has finished the boss
		// reveal.
		case 15:
			showMessageFinalize();
			break;
		case 16:
			finalizeMission();
			break;
		}
	}

	/// <summary>
	/// Per-frame work for the current step; each case decides when to call nextStep.
	/// </summary>
	protected override void stepUpdate() {
		switch(step){
		case 1:
			applyDelayStepUpdate();
			break;
		case 2:
			playShotSoundUpdate();
			break;
		case 4:
			applyDelayStepUpdate();
			break;
		case 5:
			updateZombieExplode();
			break;
		case 6:
			applyDelayStepUpdate();
			break;
		case 7:
			updateFollow();
			break;
		case 10:
			applyDelayStepUpdate();
			break;
		case 11:
			updateFollowTargetParameters();
			break;
		case 12:
			updateCombatZombies();
			break;
		case 14:
			updateBossShow();
			break;
		}
	}

	//Steps update

	void applyDelayStep(float delay) {
		// Arms the shared timer that applyDelayStepUpdate counts down before advancing; for
		// example, step 1 waits delayToStartMovie, 0.8 s.
		countTime = delay;
	}

	void applyDelayStepUpdate() {
		countTime -= Time.deltaTime;
		if (countTime <= 0) {
			nextStep();
		}
	}

	/// <summary>
	/// The first shot plays immediately and uses up one shot. With countShots 3 the update plays
	/// two more, 0.25 s apart, and advances 0.25 s after the last one.
	/// </summary>
	void playShotSound() {
		shotSound.Play ();
		countTime = delayBetweenShots;
		countShots--;
	}

	void playShotSoundUpdate() {
		countTime -= Time.deltaTime;
		if (countTime <= 0) {
			if (countShots > 0) {
				countShots--;
				countTime = delayBetweenShots;
				shotSound.Play();
			} else {
				nextStep();
			}
		}
	}
		
	void showMessagePosShot() {
		showGuideDialog (messagePosShot, false, timeToDestroymessagePosShot);
		nextStep();
	}

	void startZombieAndLook() {
		police.animateCharacter();
		zombie.animateCharacter();
		explodeZombie.startWalk ();
		police.GetComponent<AudioSource> ().Play ();
		FollowTarget.instance.follow (targetLook, stayLook, velocityLook, true);
		auxBool = true;
		// The ragdoll controllers are activated 0.35 s after the walk starts; auxBool makes this
		// happen once.
		countTime = 0.35f;
	}

	void updateZombieExplode() {
		countTime -= Time.deltaTime;
		if (auxBool && countTime < 0f) {
			zombie1.setActivate(true);
			zombie2.setActivate(true);
			auxBool = false;
		}

		// Waits until the exploding zombie object has been destroyed, which Unity's null
		// comparison reports as null.
		if(explodeZombie == null) {
			nextStep();
		}
	}

	void activateRagdoll() {
		police.ragdollCharacter ();
		zombie.ragdollCharacter ();
	}

	/// <summary>
	/// Step 7 ends when the camera follow started in step 5 has finished.
	/// </summary>
	void updateFollow() {
		if(!FollowTarget.instance.getIsFollow()) {
			nextStep();
		}
	}

	void activateZombiesAndSpawn() {
		zombies.SetActive (true);
		SpawnController.reference.setEnable (true);
		lookZombies.SetActive (true);
		nextStep ();
	}

	void showMessagePosMovie() {
		showGuideDialog (messagePosMovie, false, timeToDestroyMessagePosMovie);
		nextStep ();
	}

	void followTargetParameters(Transform target, float stayTime, float velocity) {
		FollowTarget.instance.follow (target, stayTime, velocity, true);
		alertSound.playAudio ();
	}

	void updateFollowTargetParameters() {
		if(!FollowTarget.instance.getIsFollow()) {
			nextStep();
		}
	}

	void showMessagePosFollowAndShowButtons() {
		Destroy (police.gameObject);
		Destroy (zombie.gameObject);
		Destroy(zombie1.transform.parent.gameObject);
		Destroy (zombie2.transform.parent.gameObject);
		SceneController.instance.setVisibledButtons (true, true, true, true, true);
		auxBool = true;
		countTime = 1f;
		backgroundSound.pauseAudio (4f);
		actionSound.playAudio (4f);
	}

	/// <summary>
	/// At 160 kills, the first frame pauses every zombie under zombies, stops spawning and hides
	/// the buttons. Later frames count down the 1 s set when the step began, then advance.
	/// </summary>
	void updateCombatZombies() {
		if(SceneController.instance.stats.countDeadZoobies >= 160) {
			if(auxBool) {
				setStateZombies(false);
				SpawnController.reference.setEnable(false);
				SceneController.instance.setVisibledButtons (false, false, false, false, false);
				auxBool = false;
			} else {
				countTime -= Time.deltaTime;
				if (countTime <= 0) {
					nextStep();
				}
			}
		}
	}

	void appearBoss() {
		auxBool = true;
		// The timer and auxBool are set before nextStep, so step 14's update reveals the boss 0.3
		// s in.
		countTime = 0.3f;
		showGuideDialog (messageAppearBoss, false, timeToDestroyMessageAppearBoss);
		FollowTarget.instance.follow (targetLookBoss, stayLookBoss, velocityLookBoss, true);
		nextStep ();
		actionSound.stopAudio (1f);
		backgroundSound.playAudio (1f);
	}

	void updateBossShow() {
		countTime -= Time.deltaTime;
		if(auxBool && countTime < 0) {
			bossZombie.SetActive(true);
			auxBool = false;
		}
		// Advances only after the guide dialog is gone and the camera has finished following the
		// boss.
		if(!isShowGuide() && !FollowTarget.instance.getIsFollow()) {
			nextStep();
		}
	}

	void showMessageFinalize() {
		nextStep ();
	}

	void finalizeMission() {
		checkObjectives ();
		Instantiate (completedDialog);
	}

	//-------------------- funcoes gerais ------------//
	void setStateZombies(bool value) {
		ZumbiController[] list = zombies.GetComponentsInChildren<ZumbiController>();
		if (value) {
			for (int i = 0; i < list.Length; i++) {
				list[i].resumeZombie();
			}
		} else {
			for (int i = 0; i < list.Length; i++) {
				list[i].pauseZombie();
			}
		}
	}

	/// <summary>
	/// Scores the secondary objectives. Index 1 is set when the absolute gap between timePlayed and
	/// maxSecondsToFinalizeScene is at least 240. Index 0 is set when comparisonFloatValues accepts
	/// life against 100 with 0.1. Index 2 is set when no bullets were fired.
	/// </summary>
	void checkObjectives() {
		MissionObjectives.instance.finishedMission ();

		float timeMax = 0;
		timeMax = 240;
		float passedTime = UtilsClass.Abs (SceneController.instance.stats.timePlayed - SceneController.instance.
			maxSecondsToFinalizeScene);
		if(passedTime >= timeMax) {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
		}

		if (UtilsClass.comparisonFloatValues (SceneController.instance.stats.life, 100, 0.1f)) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 0);
		}

		if (SceneController.instance.stats.countBulletsFired < 1) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 2);
		}
	}

}
