/*
 * Runs mission eight as numbered steps: stepAction does each step's entry work, stepUpdate waits
 * on a condition in steps 4 and 6, and notify() advances on outside events. The player is first
 * pointed to the shelter, then to the police station, then FollowTarget is aimed at
 * targetFollowPolice before the mission is scored. notify(string) relinks the waypoints used by
 * gapsController at two path switchers and toggles each switcher's four trigger objects, so that
 * after a branch is chosen only the triggers to undo it or take the other branch stay active.
 */
using UnityEngine;

public class MissionEightSteps : StepManager
{
		public TRANSLATABLE_TERMS[] beginMessage;
		public float timeToDestroyBeginMessage = 5f;
		public GameObject policeStationZombies;
		public Collider safeZone;
		public GameObject pointPlayerShelter;
		public TRANSLATABLE_TERMS[] messageArriveShelter;
		public float timeToDestroyMessageArriveShelter = 5f;
		public GameObject pointPlayerFinishMission;
		public GameObject wayBlock;
		public GameObject missionObjectivesDialog;
		public int indexObjectiveFinished;
		public int indexObjectiveShow = 2;
		public Transform targetFollowPolice;
		public float stayTime = 5f;
		public float velocityFollow = 5f;
		public TRANSLATABLE_TERMS[] finalMessage;
		public float timeDestroyFinalMessage = 5f;
		public GameObject completedDialog;
		public GAPSManager gapsController;
		public GameObject newPoints;
		public GameObject oldPoints;
		public GAPSWayPoint switcher1WP;

    public GAPSWayPoint switcher1WPPath1;

    public GAPSWayPoint switcher1WPPath2;

    public GAPSWayPoint lastFrontSwitcher1;

    public GameObject switcher1Path1Next;

    public GameObject switcher1Path1Last;

    public GameObject switcher1Path2Next;

    public GameObject switcher1Path2Last;

    public GAPSWayPoint switcher2WP;

    public GAPSWayPoint switcher2WPPath1;

    public GAPSWayPoint switcher2WPPath2;

    public GameObject switcher2Path1Next;

    public GameObject switcher2Path1Last;

    public GameObject switcher2Path2Next;

    public GameObject switcher2Path2Last;

    private GameObject auxObj;

    /// <summary>
    /// finishMission moves on to step 8, which has no case, so step 7 is the last one that does
    /// anything.
    /// </summary>
    protected override void stepAction()
		{
				switch (step)
				{
				case 1:
						showBeginMessage();
						break;
				case 2:
						resumeGameAndShowGuidesArrows();
						break;
				case 3:
						showMessageAndPauseGameArriveShelter();
						break;
				case 4:
						showGuideArrowsToPoliceStation();
						break;
				case 5:
						resumeGameAndGoToPoliceStation();
						break;
				case 6:
						pauseGameAndFollowTarget();
						break;
				case 7:
						finishMission();
						break;
				}
		}

		/// <summary>
		/// Only steps 4 and 6 are polled; every other step moves on through notify() or its own
		/// nextStep call.
		/// </summary>
		protected override void stepUpdate()
		{
				switch (step)
				{
				case 4:
						updateStep4();
						break;

				case 6:
						updateStep6();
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
				SceneController.instance.pauseGameWithoutTimeScale();
				// From here on, the physics engine ignores contact between the player's collider
				// and safeZone.
				Physics.IgnoreCollision(PlayerPrincipalReference.PlayerReference.GetComponent<Collider>(), safeZone);
				// The new waypoint set stays hidden until step 4 swaps it in for oldPoints.
				newPoints.SetActive(false);
		}

		private void resumeGameAndShowGuidesArrows()
		{
				SceneController.instance.setVisibledButtons(true, true, true, true, true);
				SceneController.instance.resumeGame();
				pointPlayerShelter.SetActive(true);
		}

		private void showMessageAndPauseGameArriveShelter()
		{
				showGuideDialog(messageArriveShelter, true, timeToDestroyMessageArriveShelter);
				// All five on-screen buttons stay hidden while the shelter message is shown; step
				// 5 shows them again.
				SceneController.instance.setVisibledButtons(false, false, false, false, false);
				SceneController.instance.pauseGameWithoutTimeScale();
		}

		private void showGuideArrowsToPoliceStation()
		{
				pointPlayerFinishMission.SetActive(true);
				// wayBlock is destroyed, not deactivated, so this step cannot bring it back.
				Destroy(wayBlock);
				MissionObjectives.instance.setFinishedPrimaryObjective(true, indexObjectiveFinished);
				MissionObjectives.instance.setShowPrimaryObjective(true, indexObjectiveShow);
				// auxObj holds the spawned objectives dialog; updateStep4 waits for it to be
				// destroyed.
				auxObj = Instantiate(missionObjectivesDialog);
				gapsController.nextWP();
				newPoints.SetActive(true);
				oldPoints.SetActive(false);
		}

		private void updateStep4()
		{
				// Unity's == null is also true for a destroyed object, so closing the dialog
				// advances to step 5.
				if (auxObj == null)
				{
						nextStep();
				}
		}

		private void resumeGameAndGoToPoliceStation()
		{
				SceneController.instance.setVisibledButtons(true, true, true, true, true);
				SceneController.instance.resumeGame();
		}

		private void pauseGameAndFollowTarget()
		{
				SceneController.instance.setVisibledButtons(false, false, false, false, false);
				FollowTarget.instance.follow(targetFollowPolice, stayTime, velocityFollow, true);
				showGuideDialog(finalMessage, false, timeDestroyFinalMessage);
		}

		private void updateStep6()
		{
				// Advances only after both the guide dialog and the follow have ended, whichever
				// finishes last.
				if (!isShowGuide() && !FollowTarget.instance.getIsFollow())
				{
						nextStep();
				}
		}

		private void finishMission()
		{
				checkObjectives();
				Instantiate(completedDialog);
				nextStep();
		}

		private void checkObjectives()
		{
				MissionObjectives.instance.finishedMission();
				// Six minutes in seconds, i.e. 360.
				const float maxTime = 6 * 60;
				// Example: a 1200 s limit and 700 s played give a distance of 500 through
				// UtilsClass.Abs; that is at least 360, so secondary objective 1 is earned.
				float distance = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
				if (distance >= maxTime)
				{
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
				}

				// Secondary objective 3 needs the mission finished without a single bullet fired.
				if (SceneController.instance.stats.countBulletsFired == 0)
				{
						MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
				}
		}

		private void pausePoliceStationZombies()
		{
				// GetComponentsInChildren searches every depth below policeStationZombies,
				// including the object itself, and skips inactive ones.
				ZumbiController[] zombieScriptList = policeStationZombies.GetComponentsInChildren<ZumbiController>();
				for (int i = 0; i < zombieScriptList.Length; i++)
				{
						zombieScriptList[i].pauseZombie();
				}
		}

		private void resumePoliceStationZombies()
		{
				// Uses the same search as the pause method, so the same zombies are resumed.
				ZumbiController[] zombieScriptList = policeStationZombies.GetComponentsInChildren<ZumbiController>();
				for (int i = 0; i < zombieScriptList.Length; i++)
				{
						zombieScriptList[i].resumeZombie();
				}
		}

		public override void notify(string message)
		{
				// Any message that matches none of these branches is ignored.
				if (message == "sw1path1next")
				{
						// Links switcher 1 to path 1 both ways: the switcher's next and path 1's
						// last point at each other.
						switcher1WP.next = switcher1WPPath1;
						gapsController.updateTargetWP(switcher1WPPath1);
						switcher1WPPath1.last = switcher1WP;
						switcher1Path2Last.SetActive(false);
						switcher1Path1Next.SetActive(false);
						switcher1Path1Last.SetActive(true);
						switcher1Path2Next.SetActive(true);
				}
				else if (message == "sw1path1last")
				{
						// Retargets to path 1's current last waypoint and changes no links; only
						// switcher1Path1Next stays active among the four triggers.
						gapsController.updateTargetWP(switcher1WPPath1.last);
						switcher1Path2Last.SetActive(false);
						switcher1Path1Next.SetActive(true);
						switcher1Path1Last.SetActive(false);
						switcher1Path2Next.SetActive(false);
				}
				else if (message == "sw1path2next")
				{
						switcher1WP.next = switcher1WPPath2;
						gapsController.updateTargetWP(switcher1WPPath2);
						// Taking path 2 points path 1's last at lastFrontSwitcher1 instead of the
						// switcher.
						switcher1WPPath1.last = lastFrontSwitcher1;
						switcher1Path2Last.SetActive(true);
						switcher1Path1Next.SetActive(false);
						switcher1Path1Last.SetActive(false);
						switcher1Path2Next.SetActive(false);
				}
				else if (message == "sw1path2last")
				{
						// Same links and trigger layout as sw1path1next, here when returning from
						// path 2.
						switcher1WP.next = switcher1WPPath1;
						gapsController.updateTargetWP(switcher1WPPath1);
						switcher1WPPath1.last = switcher1WP;
						switcher1Path2Last.SetActive(false);
						switcher1Path1Next.SetActive(false);
						switcher1Path1Last.SetActive(true);
						switcher1Path2Next.SetActive(true);
				}
				else if (message == "sw1reset")
				{
						// sw1reset and sw1unreset only toggle triggers and path 2's waypoint
						// trigger; they change neither links nor the target.
						switcher1Path2Last.SetActive(false);
						switcher1Path1Next.SetActive(false);
						switcher1Path1Last.SetActive(true);
						switcher1Path2Next.SetActive(true);
						switcher1WPPath2.activateNextTrigger();
				}
				else if (message == "sw1unreset")
				{
						switcher1Path2Last.SetActive(true);
						switcher1Path1Next.SetActive(false);
						switcher1Path1Last.SetActive(false);
						switcher1Path2Next.SetActive(false);
						switcher1WPPath2.activateLastTrigger();
				}
				else if (message == "sw2path1next")
				{
						switcher2WP.next = switcher2WPPath1;
						gapsController.updateTargetWP(switcher2WPPath1);
						switcher2WPPath1.last = switcher2WP;
						switcher2WPPath1.activateNextTrigger();
						// Also links the waypoint after path 1 back to path 1, repairing the chain
						// both ways.
						switcher2WPPath1.next.last = switcher2WPPath1;
						switcher2Path2Last.SetActive(false);
						switcher2Path1Next.SetActive(false);
						switcher2Path1Last.SetActive(true);
						switcher2Path2Next.SetActive(true);
				}
				else if (message == "sw2path1last")
				{
						// Unlike sw1path1last, this retargets to the switcher waypoint itself.
						gapsController.updateTargetWP(switcher2WP);
						switcher2Path2Last.SetActive(false);
						switcher2Path1Next.SetActive(true);
						switcher2Path1Last.SetActive(false);
						switcher2Path2Next.SetActive(false);
				}
				else if (message == "sw2path2next")
				{
						switcher2WP.next = switcher2WPPath2;
						gapsController.updateTargetWP(switcher2WPPath2);
						switcher2WPPath2.last = switcher2WP;
						switcher2WPPath2.activateNextTrigger();
						switcher2WPPath2.next.last = switcher2WPPath2;
						switcher2Path2Last.SetActive(true);
						switcher2Path1Next.SetActive(false);
						switcher2Path1Last.SetActive(false);
						switcher2Path2Next.SetActive(false);
				}
				else if (message == "sw2path2last")
				{
						// Returns to path 1 but, unlike sw2path1next, leaves switcher2WPPath1.last
						// and its next trigger as they are.
						switcher2WP.next = switcher2WPPath1;
						gapsController.updateTargetWP(switcher2WPPath1);
						switcher2WPPath1.next.last = switcher2WPPath1;
						switcher2Path2Last.SetActive(false);
						switcher2Path1Next.SetActive(false);
						switcher2Path1Last.SetActive(true);
						switcher2Path2Next.SetActive(true);
				}
		}
}
