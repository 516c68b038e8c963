/*
 * Runs mission three from Update. After beginMessageObject is gone and a delay passes, it
 * announces incoming zombies and switches the music. At countZombiesToDificulty kills it raises
 * zombie damage and life factors once. At the kill target it stops spawning, shows a completion
 * dialog, scores the secondary objectives and replaces itself with concludedMission. As spawn
 * listener, it makes each new zombie ignore the limitation collider.
 */
using UnityEngine;

public class ManagerActionsMissionThree : MonoBehaviour, SpawnListener {

	public TRANSLATABLE_TERMS termOfDificulty;
	public TRANSLATABLE_TERMS concludedMessage;
	public GameObject concludedMission;

	/// <summary>
	/// This many kills finishes the mission. countZombiesToDificulty is lower by default, so the
	/// difficulty change comes first.
	/// </summary>
	public int countDeadZombiesMission = 75;
	public int countZombiesToDificulty = 63;
	public float damageZombieFactorDificulty = 1.0f;
	public float lifeZombieFactorDificulty = 1.0f;
	public float timeDestroyMessage = 5;
	public float timeDestroyConcludedMessage = 6;
	public float effectSoundTime = 4;

	public float timeShowZombieComing = 5;
	public float timeToDestroyZombiesComing = 6;
	public Collider limitation;
	public ApplyVolumeSound background;
	public ApplyVolumeSound action;
	public ApplyVolumeSound alertZombies;

	public GameObject beginMessageObject;
	public TRANSLATABLE_TERMS zombiesAreComingMessage;

	private bool canShow = true;
	private GameObject guideMessage;
	/// <summary>
	/// Copy of the original message lifetime, needed because timeDestroyMessage is overwritten for
	/// the zombies-coming message.
	/// </summary>
	private float timeDifficultyMessage;

	/// <summary>
	/// Threshold for secondary objective 0, compared with the absolute gap between timePlayed and
	/// maxSecondsToFinalizeScene.
	/// </summary>
	private float secondsObjective = 300;

	private bool canPlayActionSound = true;


	private bool finishedMission = false;
	private GameObject messageFinished;

	void Start () {
		SpawnController.reference.setListener (this);
		timeDifficultyMessage = timeDestroyMessage;
	}

	void Update () {
		// The countdown only starts once beginMessageObject has been destroyed. canPlayActionSound
		// makes the announcement happen once.
		if (canPlayActionSound && beginMessageObject == null) {
			timeShowZombieComing -= Time.deltaTime;
			if (timeShowZombieComing < 0) {
				canPlayActionSound = false;
				background.pauseAudio(effectSoundTime);
				action.playAudio(effectSoundTime);
				guideMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm (zombiesAreComingMessage), null);
				timeDestroyMessage = timeToDestroyZombiesComing;
				alertZombies.playAudio();
			}
		}

		if(SceneController.instance.stats.countDeadZoobies >= countDeadZombiesMission) {
			if(!finishedMission) {
				finishedMission = true;
				messageFinished = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater().getTerm (concludedMessage), null);
				SpawnController.reference.setEnable(false);
				background.playAudio(effectSoundTime);
				action.stopAudio(effectSoundTime);

			} else {
				// From the second finishing frame on, this counts down the completion message's
				// lifetime. Once the message is destroyed, messageFinished compares equal to null
				// and the mission ends below.
				timeDestroyConcludedMessage -= Time.deltaTime;
				if(timeDestroyConcludedMessage < 0) {
					Destroy(messageFinished);
				}
			}

			// Unity's destroyed-object comparison makes this true after Destroy. Objectives are
			// then checked and this manager removes itself, so the block runs once.
			if(messageFinished == null) {
				checkObjectives();
				Instantiate(concludedMission);
				Destroy(gameObject);
			}

		}

		// Before the difficulty threshold, this branch ticks down the current guide message.
		// Afterwards, the else branch does the same and destroys the message at zero.
		if (canShow) {
			if(guideMessage != null) {
				timeDestroyMessage -= Time.deltaTime;
				if(timeDestroyMessage <= 0) {
					GameObject.Destroy(guideMessage);
					guideMessage = null;
				}
			}
			if(SceneController.instance.stats.countDeadZoobies >= countZombiesToDificulty) {
				if(guideMessage != null) {
					GameObject.Destroy(guideMessage);
				}
				guideMessage = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater().getTerm (termOfDificulty), null);
				timeDestroyMessage = timeDifficultyMessage;
				ConfigurationZombieScene.damageFactorScene = damageZombieFactorDificulty;
				ConfigurationZombieScene.lifeFactorScene = lifeZombieFactorDificulty;
				canShow = false;
			}
		} else {
			if(guideMessage != null) {
				if(timeDestroyMessage <= 0) {
					GameObject.Destroy(guideMessage);
					guideMessage = null;
				} else {
					timeDestroyMessage = timeDestroyMessage - Time.deltaTime;
				}
			}
		}
	}

	public void zombieSpawn(GameObject zombie) {
		Physics.IgnoreCollision(limitation, zombie.GetComponent<Collider>());
	}

	void checkObjectives() {
		MissionObjectives.instance.finishedMission ();

		float passedTime = UtilsClass.Abs (SceneController.instance.stats.timePlayed - SceneController.instance.
		                                   maxSecondsToFinalizeScene);
		if(passedTime >= secondsObjective) {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
		}

		if (UtilsClass.comparisonFloatValues (100, SceneController.instance.stats.life, 0.1f)) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 1);
		}

		if (SceneController.instance.stats.countBulletsFired == 0) {
			MissionObjectives.instance.setFinishedSecundaryObjective (true, 2);
		}
	}
}
