/*
 * Runs mission eleven as numbered steps: a short delay, a look at the boss while alarm and action
 * sounds start, a fight that lasts until the boss's life drops to bossTriggerLife, then travel to
 * the police station and two car checks before scoring. stepAction does each step's entry work and
 * stepUpdate polls steps 2 and 3. Step 4 calls nextStep into step 5, which calls it again into
 * step 6; step 7 likewise moves straight on to step 8. Step 6 has no case and waits for notify().
 */
using UnityEngine;

public class MissionElevenSteps : StepManager
{
		public TRANSLATABLE_TERMS[] beginMessage;
		public Transform bossLook;
		public float stayBossLook = 5f;
		public float velocityBossLook = 1f;
		public GameObject zombiesAndBoss;
		public ZumbiController bossController;
		public float bossTriggerLife = 100f;
		public TRANSLATABLE_TERMS[] messageGoPolice;
		public float timeToDestroyMessageGoPolice = 5f;
		public GameObject zombiesAlone;
		public GameObject blockWay;
		public GameObject triggerPolice;
		public GameObject objectiveDialog;
		public int indexGoToPoliceObjective;
		public int indexFightBoss;
		public TRANSLATABLE_TERMS[] messageArrivePolice;
		public float timeToDestroyMessageArrivePolice = 5f;
		public GameObject checkCar1;
		public int indexCheckCars;
		public TRANSLATABLE_TERMS[] messagePosCheckCar1;
		public float timeToDestroyMessagePosCheckCar = 5f;
		public GameObject checkCar2;
		public TRANSLATABLE_TERMS[] messageFinalize;
		public float timeToDestroyMessageFinalize = 5f;
		public GameObject completedMissionDialog;
		public GAPSManager gapsController;
		public GameObject bossLifeUI;
		public ApplyVolumeSound actionSound;
		public ApplyVolumeSound backgroundSound;
		public ApplyVolumeSound alertSound;
		public ProgressBar UIBoss;
		public float delayBeginMission = 0.4f;
		public float timeToDestroybeginMessage = 5f;

    private GameObject auxObj;

    private bool auxBool;

    private int auxInt;

    protected override void stepAction()
		{
				switch (step)
				{
				case 1:
						// Step 1 only passes delayBeginMission to applyDelayNextStep.
						applyDelayNextStep(delayBeginMission);
						break;
				case 2:
						beginMessageAndLookBoss();
						break;
				case 3:
						activateSpawn();
						break;
				case 4:
						pauseAndGoToPolice();
						break;
				case 5:
						showObjectivesAndFinishobjectives();
						break;
				case 7:
						showMessageArrivePolice();
						break;
				case 8:
						ShowObjectiveCheckCar();
						break;
				case 9:
						checkCarPolice();
						break;
				case 10:
						showMessageFinalize();
						break;
				case 11:
						finishMission();
						break;
				}
		}

		protected override void stepUpdate()
		{
				switch (step)
				{
				case 2:
						updateFollowBoss();
						break;
				case 3:
						checkZombieBossLife();
						break;
				}
		}

		public override void notify()
		{
				nextStep();
		}

		private void beginMessageAndLookBoss()
		{
				zombiesAndBoss.SetActive(true);
				showGuideDialog(beginMessage, false, timeToDestroybeginMessage);
				FollowTarget.instance.follow(bossLook, stayBossLook, velocityBossLook, true);
				// The waypoint guide is off during the boss fight and is turned back on in
				// pauseAndGoToPolice.
				gapsController.gameObject.SetActive(false);
				alertSound.playAudio();
				backgroundSound.pauseAudio(4f);
				actionSound.playAudio(4f);
		}

		private void updateFollowBoss()
		{
				if (!FollowTarget.instance.getIsFollow())
				{
						nextStep();
				}
		}

		private void activateSpawn()
		{
				SpawnController.reference.setEnable(true);
				SceneController.instance.setVisibledButtons(true, true, true, true, true);
				bossLifeUI.SetActive(true);
				// auxInt is the life the boss must lose before the fight step ends, truncated to
				// int, e.g. 600 life with a trigger of 100 gives 500.
				auxInt = (int) (bossController.getLife() - bossTriggerLife);
		}

		private void checkZombieBossLife()
		{
				// While the player is grabbed, the bar's parent is hidden and neither the bar nor
				// the life check runs, so this step cannot advance until the grab ends.
				if (PushedButton.referenceButton.isGrabPlayer())
				{
						if (UIBoss.transform.parent.gameObject.activeSelf)
						{
								UIBoss.transform.parent.gameObject.SetActive(false);
						}
				}
				else
				{
						if (!UIBoss.transform.parent.gameObject.activeSelf)
						{
								UIBoss.transform.parent.gameObject.SetActive(true);
						}

						// Example: with auxInt 500 and trigger 100, a boss at 350 life shows (350
						// - 100) / 500 = 0.5.
						UIBoss.setProgressValue((bossController.getLife() - bossTriggerLife) / auxInt);

						// Reaching bossTriggerLife ends the fight step; the boss does not have to
						// die.
						if (bossController.getLife() <= bossTriggerLife)
						{
								nextStep();
						}
				}
		}

		private void pauseAndGoToPolice()
		{
				showGuideDialog(messageGoPolice, false, timeToDestroyMessageGoPolice);
				SpawnController.reference.setEnable(false);
				zombiesAlone.SetActive(true);
				triggerPolice.SetActive(true);
				blockWay.SetActive(false);
				bossController.setGotShot(false);
				gapsController.gameObject.SetActive(true);
				bossLifeUI.SetActive(false);
				nextStep();
		}

		private void showObjectivesAndFinishobjectives()
		{
				MissionObjectives.instance.setFinishedPrimaryObjective(true, indexFightBoss);
				MissionObjectives.instance.setShowPrimaryObjective(true, indexGoToPoliceObjective);
				auxObj = null;
				nextStep();
		}

		private void resumeGame()
		{
				SceneController.instance.resumeGame();
				SceneController.instance.setVisibledButtons(true, true, true, true, true);
		}

		private void showMessageArrivePolice()
		{
				showGuideDialog(messageArrivePolice, false, timeToDestroyMessageArrivePolice);
				checkCar1.SetActive(true);
				nextStep();
				// Sound switches from the action track back to the background track when the
				// player reaches the police station.
				backgroundSound.playAudio(4f);
				actionSound.stopAudio(4f);
		}

		private void ShowObjectiveCheckCar()
		{
				MissionObjectives.instance.setFinishedPrimaryObjective(true, indexGoToPoliceObjective);
				MissionObjectives.instance.setShowPrimaryObjective(true, indexCheckCars);
		}

		private void checkCarPolice()
		{
				// gapsController moves to its next waypoint before the second car is activated.
				gapsController.nextWP();
				showGuideDialog(messagePosCheckCar1, false, timeToDestroyMessagePosCheckCar);
				checkCar2.SetActive(true);
		}
		private void showMessageFinalize()
		{
				SceneController.instance.pauseGameWithoutTimeScale();
				SceneController.instance.setVisibledButtons(false, false, false, false, false);
				showGuideDialog(messageFinalize, true, timeToDestroyMessageFinalize);
		}

		private void finishMission()
		{
				checkObjectives();
				Instantiate(completedMissionDialog);
		}

		private void checkObjectives()
		{
				MissionObjectives.instance.finishedMission();
				// Four minutes (240 s): secondary objective 0 needs at least this gap between time
				// played and the scene's time limit.
				const float maxTime = 4 * 60;
				float distance = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
				if (distance >= maxTime)
				{
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
				}

				// Secondary objective 2 needs life within 0.1 of 100 when the mission ends.
				if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100f, 0.1f))
				{
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
				}
		}
}
