/*
 * Runs mission fifteen: an opening message, a look toward bossRoar, the boss fight with spawning,
 * guidance to the car, a final message, and a timed car effect and sound before scoring.
 * stepAction does entry work, and stepUpdate waits for the look to end in step 3, runs the fight
 * in step 4 and counts down the car sound in step 8. While the boss is alive, each second it
 * passes a multiple of the current zombie count to acrLifeZombie, and the spawn limits change when
 * its life crosses 5500.
 */
using UnityEngine;

public class MissionFifteenSteps : StepManager
{
		public TRANSLATABLE_TERMS[] beginMessage;
		public float timeToDestroyBeginMessage = 5f;
		public GameObject bossRoar;
		public GameObject zombieskeepBoss;
		public Transform targetLook;
		public float stayLook = 5f;
		public float velocityLook = 2f;
		public float delayToNextStep = 1.5f;
		public TRANSLATABLE_TERMS[] messageAppearBoss;
		public float timeToDestroyMessageAppearBoss = 5f;
		public ZumbiController bossZombie;
		public TRANSLATABLE_TERMS[] messageKillBoss;
		public GameObject pointPlayerCar;
		public float timeToDestroyMessageKillBoss = 5f;
		public TRANSLATABLE_TERMS[] messageFinalize;
		public float timeToDestroyMessageFinalize = 5f;
		public GameObject completedDialog;
		public GameObject bossLifeUI;
		public ApplyVolumeSound actionSound;
		public ApplyVolumeSound bossActionSound;
		public ApplyVolumeSound backgroundSound;
		public ApplyVolumeSound alertZombie;
		private float countTime;
		/// <summary>
		/// auxByte records which spawn-limit set was last applied: 2 for none yet, 0 for life above
		/// 5500, 1 for 5500 or below.
		/// </summary>
		private byte auxByte;


    /// car animation
    public GameObject carEffectgameobject;
		public float timePlayCarSound = 4f;
		public ApplyVolumeSound carSound;
		public float timeFinalize = 2f;

    private readonly float UPDATE_TIME = 1f;

    protected override void stepAction()
		{
				switch (step)
				{
				case 1:
						showBeginMessage();
						break;
				case 2:
						followBossRoar();
						break;
				case 3:
						showMessageAppearBoss();
						break;
				case 4:
						activateBossAndSpawn();
						break;
				case 5:
						activateCarPoint();
						break;
				case 6:
						showFinalizeMessage();
						break;
				case 7:
						activateCarEffect();
						break;
				case 8:
						playSoundCar();
						break;
				case 9:
						finalizeMission();
						break;
				}
		}

		protected override void stepUpdate()
		{
				switch (step)
				{
				case 3:
						updateFollowBoss();
						break;
				case 4:
						updateBossState();
						break;
				case 8:
						essaPohaDeApplyDelayNaoFunfaDaiTenhoQueRefazerARodaMerdaJaToBrabo();
						break;
				}

		}

		public override void notify()
		{
				nextStep();
		}

		private void showBeginMessage()
		{
				showGuideDialog(beginMessage, true, timeToDestroyBeginMessage);
		}

		private void followBossRoar()
		{
				bossRoar.SetActive(true);
				zombieskeepBoss.SetActive(true);
				FollowTarget.instance.follow(targetLook, stayLook, velocityLook, true);
				// Step 2 advances by delay alone; step 3 then waits for the follow started here to
				// end.
				applyDelayNextStep(delayToNextStep);
				backgroundSound.pauseAudio(4f);
				bossActionSound.playAudio(4f);
				alertZombie.playAudio();
		}

		private void showMessageAppearBoss()
		{
				showGuideDialog(messageAppearBoss, false, timeToDestroyMessageAppearBoss);
		}

		private void updateFollowBoss()
		{
				if (!FollowTarget.instance.getIsFollow())
				{
						nextStep();
						// bossRoar is destroyed once the look ends.
						Destroy(bossRoar);
				}
		}

		private void activateBossAndSpawn()
		{
				bossLifeUI.SetActive(true);
				SceneController.instance.setVisibledButtons(true, true, true, true, true);
				bossZombie.gameObject.SetActive(true);
				SpawnController.reference.setEnable(true);
				MissionObjectives.instance.setShowPrimaryObjective(true, 2);
				countTime = UPDATE_TIME;
				// Starting at 2 matches neither branch, so the first check always sets spawn
				// limits.
				auxByte = 2;
		}

		private void updateBossState()
		{
				// While the scene is paused, the fight is frozen: no UI toggling, no countdown and
				// no life change.
				if (!SceneController.instance.isPaused())
				{
						if (PushedButton.referenceButton.isGrabPlayer())
						{
								if (bossLifeUI.activeSelf)
								{
										bossLifeUI.SetActive(false);
								}
						}
						else if (!bossLifeUI.activeSelf)
						{
								bossLifeUI.SetActive(true);
						}
						countTime -= Time.deltaTime;
						if (countTime < 0f)
						{
								countTime = UPDATE_TIME;
								// Boss death ends the fight and raises spawning to at most 20 and
								// at least 9 zombies, with a delay of 0.2.
								if (!bossZombie.iAmAlive())
								{
										nextStep();
										SpawnController.reference.setMaxZombiesScene(20);
										SpawnController.reference.setMinZombiesScene(9);
										SpawnController.reference.setDelaySpawn(0.2f);
								}
								else
								{
										if (bossZombie.getLife() > 5500)
										{
												// Example: 7 zombies in the scene pass 14 each
												// second above 5500 life and 42 at or below it.
												bossZombie.acrLifeZombie(SpawnController.reference.getActualZombiesScene() * 2);

												// auxByte stops the limits from being reset every
												// second; they change only when the boss crosses
												// 5500.
												if (auxByte != 0)
												{
														SpawnController.reference.setMaxZombiesScene(14);
														SpawnController.reference.setMinZombiesScene(2);
														auxByte = 0;
												}
										}
										else
										{
												bossZombie.acrLifeZombie(SpawnController.reference.getActualZombiesScene() * 6);
												if (auxByte != 1)
												{
														SpawnController.reference.setMaxZombiesScene(18);
														SpawnController.reference.setMinZombiesScene(8);
														auxByte = 1;
												}
										}
								}
						}
				}
		}




		private void activateCarPoint()
		{
				// bossLifeUI is destroyed here, so updateBossState must not run after this step.
				Destroy(bossLifeUI);
				MissionObjectives.instance.setFinishedPrimaryObjective(true, 2);
				showGuideDialog(messageKillBoss, false, timeToDestroyMessageKillBoss);
				pointPlayerCar.SetActive(true);
				bossActionSound.stopAudio(4f);
				actionSound.playAudio(4f);
		}

		private void showFinalizeMessage()
		{
				SceneController.instance.pauseGameWithoutTimeScale();
				SceneController.instance.setVisibledButtons(false, false, false, false, false);
				showGuideDialog(messageFinalize, true, timeToDestroyMessageFinalize);
				actionSound.stopAudio(4f);
				backgroundSound.playAudio(4f);
		}

		private void activateCarEffect()
		{
				carEffectgameobject.SetActive(true);
				// Step 7 passes timePlayCarSound to applyDelayNextStep before the car sound in
				// step 8.
				applyDelayNextStep(timePlayCarSound);
		}

		private void playSoundCar()
		{
				carSound.playAudio();
				// Step 8 times itself with countTime instead: 6.5 plus timeFinalize, e.g. 8.5 s
				// with the default 2, counted down each frame by the step 8 update.
				countTime = 6.5f + timeFinalize;
		}

		private void essaPohaDeApplyDelayNaoFunfaDaiTenhoQueRefazerARodaMerdaJaToBrabo()
		{
				countTime -= Time.deltaTime;
				if (countTime <= 0f)
				{
						nextStep();
				}
		}

		private void finalizeMission()
		{
				checkObjectives();
				Instantiate(completedDialog);
		}

		private void checkObjectives()
		{
				// Six minutes, i.e. 360 seconds.
				const float maxTime = 6 * 60;
				MissionObjectives.instance.finishedMission();
				float distance = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
				if (distance >= maxTime)
				{
						// In this mission the time objective is secondary 2 and full life is
						// secondary 1.
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
				}

				if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100f, 0.1f))
				{
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
				}
		}
}
