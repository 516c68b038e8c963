/*
 * Scripts mission six as a numbered sequence of steps. stepAction sends each step to its setup
 * method, and stepUpdate polls steps 6 and 8 until a camera sweep ends. Steps advance through
 * nextStep, which is called here, from notify, or from rummagePointEnter as the player reaches
 * each rummage point in turn. The sequence is: an opening dialog while paused, resuming play, the
 * rummage points guided by a waypoint, a cutscene of the movie car with zombie groups switched on
 * afterward, a finishing point, a camera look at the zombies while they are paused, and finally an
 * objective check with the concluded-mission dialog.
 */
using UnityEngine;

public class MissionSixManager : StepManager
{
	public TRANSLATABLE_TERMS[] beginMessage;
	public float timeDestroyBeginMessage = 5f;

	public GameObject[] rummagePoints;
	public GAPSWayPoint[] wpRummagePoints;
	public GAPSWayPoint wpShelter;
	public GAPSManager gapsController;
	private int countActualRummagePoints;
	public TRANSLATABLE_TERMS[] rummageMessage1;
	public TRANSLATABLE_TERMS[] rummageMessage2;
	public TRANSLATABLE_TERMS[] rummageMessage3;
	public float timeToDestroyRummageMessage = 5f;

	public TRANSLATABLE_TERMS[] finishRummageLastMessage;
	public float timeToDestroyFinishRummageLast = 5f;

	public GameObject triggerMovie;
	public TRANSLATABLE_TERMS[] startMovieMessage;
	public float timeDestroyStartMovieMessage = 5f;
	public MovieMissionSix movie;
	public Transform cinematographicTarget;
	public GameObject limitationStep6;
	public GameObject limitationStep62;
	public GameObject zombies1;
	public GameObject zombies2;
	public GameObject zombies3;
	public GameObject zombiesAlone;
	public float delayStayCinematographic = 10f;

	public TRANSLATABLE_TERMS[] messageStep7;
	public float timeToDestroyMessageStep7 = 5f;
	public GameObject finishedPointPlayer;

	public TRANSLATABLE_TERMS[] messageStep8;
	public float timeToDestroyMessageStep8;
	public Transform lookStep8;
	public float stayLookStep8 = 4f;
	public float velocityLookStep8 = 2f;
	public GameObject zombies4;
	public GameObject zombies5;
	public GameObject zombies6;
	public GameObject zombies7;
	public GameObject zombies8;
	public GameObject zombies9;
	public GameObject zombies10;
	public GameObject zombies11;
	private ZumbiController[] controllers;
	public GameObject dialogConcludedMission;
	public ApplyVolumeSound alertZombie;
	public ApplyVolumeSound backgroundSound;
	public ApplyVolumeSound actionSound;

	/// <summary>
	/// This override has an empty body and does not call base.Start, so the base Start logic does
	/// not run for this manager.
	/// </summary>
	public override void Start(){
	}

	protected override void stepAction(){
		switch (step) {
		case 1:
			showInitialMessages ();
			break;

		case 2:
			resumeGameAndShowControllers ();
			break;

		case 3:
			activateRummagePointsAndGetComponents ();
			break;

		case 4:
			showLastRummagePoint ();
			break;

		case 5:
			showLastRummagePointMessage ();
			break;

		case 6:
			startMovieAndCinematographic ();
			break;

		case 7:
			showMessageAndActivatePointPlayerFinished ();
			break;

		case 8:
			lookToZombieInFinishedPointPlayer ();
			break;

		case 9:
			finishedMission ();
			break;
		}
	}

	/// <summary>
	/// Only steps 6 and 8 do work every frame. Both wait for FollowTarget to stop following before
	/// they advance.
	/// </summary>
	protected override void stepUpdate(){
		switch (step) {
		case 6:
			updateStep6 ();
			break;

		case 8:
			updateStep8 ();
			break;
		}
	}

	/// <summary>
	/// Every notification advances exactly one step, whatever its source.
	/// </summary>
	public override void notify ()
	{
		nextStep ();
	}

	private void showInitialMessages(){
		SceneController.instance.pauseGameWithoutTimeScale ();
		// This is the only guide dialog in the class shown with true. Step 1 does not call
		// nextStep itself.
		showGuideDialog (beginMessage, true, timeDestroyBeginMessage);
	}

	private void resumeGameAndShowControllers(){
		SceneController.instance.resumeGame ();
		SceneController.instance.setVisibledButtons (true, true, true, true, true);
		// Step 2 advances at once, so step 3's setup runs immediately after it.
		nextStep ();
	}

	private void activateRummagePointsAndGetComponents(){
		// Only the first point starts active. The shelter waypoint points at the matching entry in
		// wpRummagePoints, so both arrays must be in the same order and wpRummagePoints must be at
		// least as long as rummagePoints.
		rummagePoints[0].SetActive (true);
		wpShelter.next = wpRummagePoints [0];
		countActualRummagePoints = 0;
		// The guide moves at this slower slerp time for all the rummage points, until step 5 puts
		// it back to 1.5.
		gapsController.timeSlerp = 0.5f;
	}

	/// <summary>
	/// Called by the rummage triggers. It shows a message picked by the current index, hides the
	/// point just reached, and then either activates the next point and retargets the guide, or
	/// advances the step after the last one. For example, with 17 points, entering index 16 shows
	/// finishRummageLastMessage, the count becomes 17, and nextStep runs.
	/// </summary>
	public void rummagePointEnter(){
		showRummageMessages ();
		// This must run before the increment so that the point just entered is the one hidden.
		rummagePoints[countActualRummagePoints].SetActive (false);
		countActualRummagePoints++;
		if (countActualRummagePoints < rummagePoints.Length) {
			wpShelter.next = wpRummagePoints [countActualRummagePoints];
			rummagePoints[countActualRummagePoints].SetActive (true);
			gapsController.updateTargetWP (wpShelter.next);
		} else {
			nextStep ();
		}
	}

	private void showRummageMessages(){
		// Keyed on the zero-based index of the point just entered. Index 15 and index 6 get their
		// own messages, index 16 gets the finishing message, and any other index gets
		// rummageMessage2.
		switch (countActualRummagePoints) {
		case 15:
			showGuideDialog (rummageMessage1, false, timeToDestroyRummageMessage);
			break;
		case 6:
			showGuideDialog (rummageMessage3, false, timeToDestroyRummageMessage);
			break;
		case 16:
			showGuideDialog (finishRummageLastMessage, false, timeToDestroyFinishRummageLast);
			break;
		default:
			showGuideDialog (rummageMessage2, false, timeToDestroyRummageMessage);
			break;
		}
	}

	/// <summary>
	/// Step 4 has no work of its own and passes straight to step 5.
	/// </summary>
	private void showLastRummagePoint(){
		nextStep ();
	}

	private void showLastRummagePointMessage(){
		triggerMovie.SetActive (true);
		//volta o gaps a velocidade original
		gapsController.timeSlerp = 1.5f;
		gapsController.nextWP ();
	}

	private void startMovieAndCinematographic(){
		showGuideDialog (startMovieMessage, false, timeDestroyStartMovieMessage);
		// The camera stays on the cutscene target for delayStayCinematographic seconds (10 by
		// default) while every button is hidden. updateStep6 waits for this sweep to finish.
		FollowTarget.instance.follow (cinematographicTarget, delayStayCinematographic, 2f, true);
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		//tira as limitacoes
		Destroy(limitationStep6);
		Destroy(limitationStep62);
		//desativa zombies solo que eh muito longe
		zombiesAlone.SetActive(false);
		// MovieMissionSix does nothing in Update until this call sets its status, so the car
		// starts moving only now.
		movie.resumeMovie ();
	}

	/// <summary>
	/// Once the sweep ends, destroys the movie object, restores the buttons, switches on zombie
	/// groups 1 to 3 and the lone zombies hidden at the start of step 6, enables spawning, and
	/// advances.
	/// </summary>
	private void updateStep6(){
		if (!FollowTarget.instance.getIsFollow ()) {
			Destroy (movie.gameObject);
			SceneController.instance.setVisibledButtons (true, true, true, true, true);
			zombies1.SetActive (true);
			zombies2.SetActive (true);
			zombies3.SetActive (true);
			zombiesAlone.SetActive (true);
			SpawnController.reference.setEnable(true);
			nextStep ();
		}
	}

	/// <summary>
	/// Step 7 activates the finishing point, hides the shelter waypoint, moves the guide on, and
	/// swaps the background sound for the action sound behind an alert.
	/// </summary>
	private void showMessageAndActivatePointPlayerFinished(){
		showGuideDialog (messageStep7, false, timeToDestroyMessageStep7);
		finishedPointPlayer.SetActive (true);
		wpShelter.gameObject.SetActive (false);
		gapsController.nextWP ();
		alertZombie.playAudio ();
		backgroundSound.pauseAudio (4f);
		actionSound.playAudio (4f);
	}

	private void lookToZombieInFinishedPointPlayer(){
		showGuideDialog (messageStep8, false, timeToDestroyMessageStep8);
		SceneController.instance.setVisibledButtons (false, false, false, false, false);
		// Zombie groups are paused before the camera look. Nothing in this class resumes them
		// afterward.
		setStatusToZombies (false);
		FollowTarget.instance.follow (lookStep8, stayLookStep8, velocityLookStep8, true);
		backgroundSound.playAudio (4f);
		actionSound.pauseAudio (4f);
	}

	/// <summary>
	/// Advances to the final step once the step-8 camera look ends, and brings back the buttons
	/// hidden at step 8.
	/// </summary>
	private void updateStep8(){
		if (!FollowTarget.instance.getIsFollow ()) {
			SceneController.instance.setVisibledButtons (true, true, true, true, true);
			nextStep ();
		}
	}

	private void finishedMission(){
		checkObjectives ();
		Instantiate (dialogConcludedMission);
	}

	/// <summary>
	/// Marks the mission finished. It then sets objective 3 if the absolute gap between timePlayed
	/// and the scene limit is at least 240 seconds: for example, a limit of 600 and a timePlayed of
	/// 300 give 300, which passes. It sets objective 0 if life is within 0.1 of 100.
	/// </summary>
	private void checkObjectives(){
		MissionObjectives.instance.finishedMission ();

		//if velocity >= 4:00
		float min = 60f * 4f;
		float timePlayed = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
		if (timePlayed >= min) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 3);
		}

		//if life == 100
		if (UtilsClass.comparisonFloatValues (SceneController.instance.stats.life, 100f, 0.1f)) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 0);
		}
	}

	/// <summary>
	/// Gathers the ZumbiController of every zombie under the eleven group objects into one array,
	/// then pauses or resumes each one. Inactive children are not found, because
	/// GetComponentsInChildren is called without includeInactive.
	/// </summary>
	private void setStatusToZombies(bool enable){
		ZumbiController[] a = zombies1.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] b = zombies2.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] c = zombies3.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] d = zombies4.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] e = zombies5.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] f = zombies6.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] g = zombies7.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] h = zombies8.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] i = zombies9.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] j = zombies10.GetComponentsInChildren<ZumbiController> ();
		ZumbiController[] k = zombies11.GetComponentsInChildren<ZumbiController> ();
		// Sizes the array to the sum of the group lengths. Each group is then copied in at the
		// running offset: with lengths 3 and 2, a fills slots 0 to 2 and b starts at slot 3.
		controllers = new ZumbiController[a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length + i.Length + j.Length + k.Length];
		int countSize = 0;
		a.CopyTo (controllers, countSize);
		countSize += a.Length;
		b.CopyTo (controllers, countSize);
		countSize += b.Length;
		c.CopyTo (controllers, countSize);
		countSize += c.Length;
		d.CopyTo (controllers, countSize);
		countSize += d.Length;
		e.CopyTo (controllers, countSize);
		countSize += e.Length;
		f.CopyTo (controllers, countSize);
		countSize += f.Length;
		g.CopyTo (controllers, countSize);
		countSize += g.Length;
		h.CopyTo (controllers, countSize);
		countSize += h.Length;
		i.CopyTo (controllers, countSize);
		countSize += i.Length;
		j.CopyTo (controllers, countSize);
		countSize += j.Length;
		k.CopyTo (controllers, countSize);
		for (int l = 0; l < controllers.Length; l++) {
			if (controllers [l] != null) {
				if (enable) {
					controllers [l].resumeZombie ();
				} else {
					controllers [l].pauseZombie ();
				}
			}
		}
	}
}
