/*
 * Runs mission twelve as a numbered sequence in which each nextStep call raises step and runs that
 * step's action. notify, trigger objects and auto-advancing guide messages make those calls. Steps
 * 1 and 5 pause play behind a message that advances on its own, and steps 2 and 6 resume play.
 * Step 3 shows the boss while the camera looks at it and moves on once the camera stops following.
 * Step 4 enables the barrier trigger and spawning, step 7 moves the barrier and opens the way
 * forward, and step 8 finishes the mission.
 */
using UnityEngine;

public class MissionTwelveSteps : StepManager {

	public float timeToDestroyBeginMessage = 5.0f;
	public TRANSLATABLE_TERMS[] beginMessage;

	public GameObject triggerBoss;

	public TRANSLATABLE_TERMS[] appearBossMessage;
	public float timeToDestroyAppearBossMessage;
	public GameObject bossAndZombies;
	public Transform targetLook;
	public float stayLook = 5.0f;
	public float velocityLook = 2.0f;

	public GameObject barrierTrigger;
	public TRANSLATABLE_TERMS[] messagebarrier;
	public float timeToDestroyMessageBarrier = 5.0f;
	public GameObject pointPlayerBarrier;

	public TRANSLATABLE_TERMS[] messagePosBarrier;
	public float timeToDestroyMessagePosBarrier = 5.0f;
	public Transform barrierTransform;
	public Vector3 newPosBarrier;
	public Vector3 newRotationBarrier;
	public GameObject finalizePointPlayer;

	public GameObject blockBarrier, zombiesAfterBarrier;
	public GameObject completedMission;

	public GAPSManager gapsController;

	public ApplyVolumeSound alertSound, actionSound, backgroundSound;

	protected override void stepAction() {
		switch (step) {
			case 1:
				showBeginMessage();
				break;
			case 2:
				activateTriggerBossAndResumeGame();
				break;
			case 3:
				appearBoss();
				break;
			case 4:
				activateBarrierTrigger();
				break;
			case 5:
				activatePointBarrierAndMessage();
				break;
			case 6:
				resumeGame();
				break;
			case 7:
				changePosBarrier();
				break;
			case 8:
				finalizeMission();
				break;
		}
	}

	protected override void stepUpdate() {
		switch (step) {
			// Only step 3 needs polling, because it ends when the camera move finishes rather than
			// on a call from outside.
			case 3:
				updateAppearBoss();
				break;
		}
	}

	public override void notify() {
		nextStep();
	}

	private void showBeginMessage() {
		SceneController.instance.pauseGameWithoutTimeScale();
		showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
	}

	private void activateTriggerBossAndResumeGame() {
		triggerBoss.SetActive(true);
		SceneController.instance.resumeGame();
		SceneController.instance.setVisibledButtons(true, true, true, true, true);
	}

	private void appearBoss() {
		SceneController.instance.setVisibledButtons(false, false, false, false, false);
		bossAndZombies.SetActive(true);
		// autoStep is false here, so closing or timing out this message does not advance;
		// updateAppearBoss ends step 3 instead.
		showGuideDialog(appearBossMessage, false, timeToDestroyAppearBossMessage);
		FollowTarget.instance.follow(targetLook, stayLook, velocityLook, true);
		alertSound.playAudio();
		// The action sound starts and the background sound stops with the same 4.0 argument, and
		// step 7 reverses this pair.
		actionSound.playAudio(4.0f);
		backgroundSound.stopAudio(4.0f);
	}

	private void updateAppearBoss() {
		if (!FollowTarget.instance.getIsFollow()) {
			nextStep();
		}
	}

	private void activateBarrierTrigger() {
		SceneController.instance.setVisibledButtons(true, true, true, true, true);
		barrierTrigger.SetActive(true);
		// Spawning runs only between steps 4 and 5, because activatePointBarrierAndMessage turns
		// it off again.
		SpawnController.reference.setEnable(true);
	}

	private void activatePointBarrierAndMessage() {
		// autoStep is true here, so once the last message closes or times out the step becomes 6,
		// which resumes play.
		showGuideDialog(messagebarrier, true, timeToDestroyMessageBarrier);
		SceneController.instance.pauseGameWithoutTimeScale();
		SceneController.instance.setVisibledButtons(false, false, false, false, false);
		pointPlayerBarrier.SetActive(true);
		SpawnController.reference.setEnable(false);
	}

	private void resumeGame() {
		SceneController.instance.resumeGame();
		SceneController.instance.setVisibledButtons(true, true, true, true, true);
	}

	private void changePosBarrier() {
		// This message does not advance the step, so reaching step 8 needs a separate nextStep
		// call.
		showGuideDialog(messagePosBarrier, false, timeToDestroyMessagePosBarrier);
		barrierTransform.localPosition = newPosBarrier;
		barrierTransform.localRotation = Quaternion.Euler(newRotationBarrier);
		finalizePointPlayer.SetActive(true);
		Destroy(blockBarrier);
		zombiesAfterBarrier.SetActive(true);
		gapsController.nextWP();
		actionSound.stopAudio(4.0f);
		backgroundSound.playAudio(4.0f);
	}

	private void finalizeMission() {
		checkObjectives();
		Instantiate(completedMission);
	}

	private void checkObjectives() {
		MissionObjectives.instance.finishedMission();
		float timeObjective = 300f;
		// Takes the absolute difference of timePlayed and maxSecondsToFinalizeScene. For example,
		// 250 and 600 give 350, which is at least 300 and completes secondary objective 1.
		float timePlayedByPlayer = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
		if (timePlayedByPlayer >= timeObjective) {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
		}
	}

}
