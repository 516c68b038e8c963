/*
 * Scripts a defensive mission as numbered steps on top of StepManager. stepAction runs the action
 * for each new step, stepUpdate runs every frame, and notify moves to the next step. The steps are
 * the begin message, a tutorial shown only while the stored metadata says it was not done,
 * resuming with a ten-second delay, the defence phase, and finalization. During the defence phase,
 * once per second, the remaining scene time selects a spawn setup, and a message appears when the
 * number of barriers still present changes. If the character dies, step becomes 0 and both sounds
 * stop.
 */
using UnityEngine;

public class MissionStepsDefensiveOne : StepManager
{
	/// <summary>
	/// Countdown to the next once-per-second check during step 4.
	/// </summary>
	private float auxTime = 0f;
	/// <summary>
	/// Holds the last setup applied: 0 none, 1–3 spawn levels, 5 disabled, 6 quiet, 20 completed.
	/// This keeps each setup from repeating every second.
	/// </summary>
	private byte auxByte = 0;
	private readonly float UPDATE_TIME = 1f;
	/// <summary>
	/// Thresholds in seconds of remaining scene time. For example, 150 gives level one, 115
	/// disabled, 100 quiet, 50 level two, 10 level three, and 0 or below completion. Above 180
	/// nothing changes.
	/// </summary>
	private readonly float SPAWN_LVL_1 = 180f;
	private readonly float SPAWN_LVL_2 = 120f;
	private readonly float SPAWN_LVL_3 = 18f;

	public TRANSLATABLE_TERMS[] beginMessage;
	public float timeToDestroyBeginMessage = 5f;

	public TRANSLATABLE_TERMS[] messageSpawnLevel1;
	public float timeToDestroyMessageLevel1 = 5f;

	public TRANSLATABLE_TERMS[] messageSpawnLevel2;
	public float timeToDestroyMessageLevel2 = 5f;

	public TRANSLATABLE_TERMS[] messageSpawnLevel3;
	public float timeToDestroyMessageLevel3 = 5f;

	public TRANSLATABLE_TERMS[] messageBarrierDestroyed;
	public float timeToDestroyMessageBarrierDestroyed = 5f;

	public TRANSLATABLE_TERMS[] messageArrived;
	public float timeToDestroyMessageArrived = 5f;

	public TRANSLATABLE_TERMS[] messageCompleted;
	public float timeToDestroyMessageCompleted = 5f;

	public TRANSLATABLE_TERMS[] messageQuiet;
	public float timeToDestroyMessageQuiet = 5f;


	public ApplyVolumeSound backgroundSound;
	public ApplyVolumeSound alertZombieSound;

	public TRANSLATABLE_TERMS[] tutorialMessage;

	/// <summary>
	/// Barreira da esquerda
	/// </summary>
	public GameObject barrierLeft;
	/// <summary>
	/// Barreira da Cima
	/// </summary>
	public GameObject barrierTop;
	/// <summary>
	/// Barreira de baixo
	/// </summary>
	public GameObject barrierBottom;

	/// <summary>
	/// Banner de missão completa
	/// </summary>
	public GameObject missionCompletedBanner;

	/// <summary>
	/// Starts at 3 to match the three barrier fields.
	/// </summary>
	private int lastCountIntactBarriers = 3;

	protected override void stepAction ()
	{
		// Step 4 is the defence phase, which stepUpdate keeps running every frame.
		switch (step) {
			case 1:
			showBeginMessage();
			break;
			case 2:
			showTutorialDefensive();
			break;
			case 3:
			resumeGame();
			break;
			case 4:
			startStep3();
			break;
			case 5:
			finalizeMission();
			break;
		}
	}
	
	protected override void stepUpdate ()
	{
		// Checked before the switch, so step 0 matches no case and the mission stops advancing.
		if (!CharacterLifeController.lifeCharacterReference.iAmAlive ()) {//se o personagem estiver morto para por aqui mesmo
			step = 0;
			backgroundSound.stopAudio();
			alertZombieSound.stopAudio();
		}
		switch (step) {
			case 4:
			updateSpawnProperties();
			break;
		}
	}

	public override void notify ()
	{
		nextStep ();
	}

	/**
	 * Primeria mensagem do tutorial
	 * */
	private void showBeginMessage(){
		SpawnController.reference.setEnable (false);
		SceneController.instance.pauseGameWithoutTimeScale ();
		showGuideDialog (this.beginMessage, true, timeToDestroyBeginMessage);
		backgroundSound.playAudio (2f);//delay que primeiro humano fala
	}

	private void showTutorialDefensive(){
		// The flag is set as soon as the tutorial shows, so it appears only once; otherwise this
		// step is skipped at once.
		if (!SGBD.getMetadata().getDefensiveGameTutorialDone()) {
			showGuideDialog (this.tutorialMessage, true);
			SGBD.getMetadata().setDefensiveGameTutorialDone(true);
		}else{
			nextStep ();
		}
	}

	private void resumeGame(){
		SceneController.instance.setVisibledButtons (true, true, true, true, true);
		SceneController.instance.resumeGame ();
		// Resets the timers so the first spawn check happens one second into the defence phase.
		auxTime = UPDATE_TIME;
		auxByte = 0;
		applyDelayNextStep (10f);
	}

	private void startStep3(){
		SpawnController.reference.setEnable (true);
		showGuideDialog (this.messageArrived, false, timeToDestroyMessageArrived);
		alertZombieSound.playAudio (0.5f);
	}

	private void updateSpawnProperties(){
		auxTime -= Time.deltaTime;
		if (auxTime < 0f) {
			auxTime = UPDATE_TIME;
			// Destroyed barrier objects compare equal to null in Unity, so the count drops as
			// barriers fall, and the message repeats for each change.
			if(lastCountIntactBarriers != countIntactBarriers()){
				lastCountIntactBarriers = countIntactBarriers ();
				showGuideDialog (this.messageBarrierDestroyed, false, timeToDestroyMessageBarrierDestroyed);
			}
			// Remaining time is the scene limit minus the time played so far.
			float time = SceneController.instance.maxSecondsToFinalizeScene - SceneController.instance.stats.timePlayed; 

			if(time < SPAWN_LVL_1){//set da fase 2
				if(time > SPAWN_LVL_2){
					setSpawnLevelOne();
				}else if(time > (SPAWN_LVL_2 - 10)){//parar de fazer spawn
					setSpawnDisable();
				}else if(time > (SPAWN_LVL_2 - 25)){//quieto
					setSpawnQuiet();
				}else if(time > SPAWN_LVL_3){//set da fase 3
					setSpawnLevelTwo();
				}else{
					if(time > 0f){//set da fase 4
						setSpawnLevelThree();
					}else{//fim da missão
						// The code 20 makes completion run once, and step 5 follows after the
						// completion message's display time.
						if(auxByte != 20){
							auxByte = 20;
							showGuideDialog (this.messageCompleted, false, timeToDestroyMessageCompleted);
							applyDelayNextStep (timeToDestroyMessageCompleted);
							backgroundSound.stopAudio(timeToDestroyMessageCompleted);
							alertZombieSound.stopAudio();
						}
					}
				}
			}
		}
	}

	private void setSpawnLevelOne(){
		if(auxByte != 1){
			Debug.Log("level 1");
			SpawnController.reference.setEnable(true);
			SpawnController.reference.setMaxZombiesScene(11f);
			SpawnController.reference.setMinZombiesScene(4f);
			SpawnController.reference.setDelaySpawn(2.5f);
			auxByte = 1;
			showGuideDialog (this.messageSpawnLevel1, false, timeToDestroyMessageLevel1);
		}
	}
	
	private void setSpawnLevelTwo(){
		if(auxByte != 2){
			Debug.Log("level 2");
			SpawnController.reference.setEnable(true);
			SpawnController.reference.setMaxZombiesScene(13f);
			SpawnController.reference.setMinZombiesScene(6f);
			SpawnController.reference.setDelaySpawn(2);
			auxByte = 2;
			showGuideDialog (this.messageSpawnLevel2, false, timeToDestroyMessageLevel2);
			alertZombieSound.playAudio(0.5f);
		}
	}
	
	private void setSpawnLevelThree(){
		if(auxByte != 3){
			Debug.Log("level 3");
			// The final level stops spawning, so only the zombies already in the scene remain.
			SpawnController.reference.setEnable(false);
			auxByte = 3;
			showGuideDialog (this.messageSpawnLevel3, false, timeToDestroyMessageLevel3);
		}
	}

	private void setSpawnDisable(){
		if(auxByte != 5){
			Debug.Log("desabilitado");
			SpawnController.reference.setEnable(false);
			auxByte = 5;
		}
	}

	private void setSpawnQuiet(){
		if(auxByte != 6){
			Debug.Log("quieto");
			SpawnController.reference.setEnable(false);
			auxByte = 6;
			showGuideDialog (this.messageQuiet, false, timeToDestroyMessageQuiet);
		}
	}

	private int countIntactBarriers(){
		int ret = 0;
		if (barrierBottom != null) {
			ret++;
		}
		if (barrierLeft != null) {
			ret++;
		}
		if (barrierTop != null) {
			ret++;
		}
		return ret;
	}

	private void finalizeMission(){
		backgroundSound.stopAudio ();
		alertZombieSound.stopAudio ();
		checkObjectives ();
		Instantiate (missionCompletedBanner);
	}

	private void checkObjectives(){
		// The main objective is always marked; the two secondary ones depend on barriers and life.
		MissionObjectives.instance.finishedMission (
			);
		if (barrierLeft != null && barrierTop != null && barrierBottom != null) {//se tiver todas as barreiras
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
		}

		// Secondary objective 2 needs life to equal 100 within a tolerance of 0.1.
		if (UtilsClass.comparisonFloatValues (100f, SceneController.instance.stats.life,0.1f)) {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
		}
	}
}
