/*
 * Runs the main menu and records in PlayerPrefs whether the menu has opened before, seeding the
 * kill count on the first run. Each frame, taps on the two start buttons (or key A) save the
 * assembled weapon through MontaArmaTeste and load a scene. Other new taps step a preset index
 * 1..3 left or right. atualizaCena turns that index into a target position, and the camera glides
 * toward it. The public start methods are UI entry points that hand a scene index to the loading
 * dialog.
 */
using UnityEngine;
using TagUtils;
using Fenvario;

public class MenuScript : MonoBehaviour {


	public GUIText startButtonDefense;
	public GUIText startButtonNormal;
	public GUIText first;
	public GUIText rankingGUI;

	public Vector3 arma1;
	public Vector3 arma2;
	public Vector3 arma3;
	public Transform camera;
	public float velocidadeTransiçao = 1;

	private Vector3 armaAtual;
	/// <summary>
	/// cenaAtual is the preset the target was last taken from, and cenaProxima is the one picked by
	/// taps; both start at 1.
	/// </summary>
	private int cenaAtual = 1;
	private int cenaProxima = 1;


	// Use this for initialization
	void Start () {
		// The target starts at the camera's own position, so the camera stays put until a tap
		// picks a preset. arma1 is not applied at start because cenaAtual already equals
		// cenaProxima.
		armaAtual = camera.position;

		// On a later run the stored kill count is shown. On the first run the marker and a zero
		// count are written, so the next run takes this branch.
		if (PlayerPrefs.HasKey(DataBaseKeys.firstRun)){
			first.text = "Voce ja entrou outras vezes";
			rankingGUI.text = "Zumbis Mortos " + PlayerPrefs.GetInt(DataBaseKeys.zumbiDeadRanking);
		}
		else{
			first.text = "Essa e a primeira vez que voce entra";
			PlayerPrefs.SetInt(DataBaseKeys.firstRun, 1);

			PlayerPrefs.SetInt(DataBaseKeys.zumbiDeadRanking, 0);
			rankingGUI.text = "Zumbis Mortos 0";
		}
	}
	
	// Update is called once per frame
	void Update () {
	// Key A does what the defense button does: it saves the weapon, then loads scene 3.
	if (Input.GetKeyDown (KeyCode.A)) {
						MontaArmaTeste.reference.salvaTudo ();
						Application.LoadLevel (3);
				}
		// The buttons are tested first, so a tap on a button never also changes the preset. Only
		// touches in their first frame act, so holding a finger triggers once.
		for (int q = 0; q<Input.touchCount; q++){
			if(startButtonDefense.HitTest(Input.touches[q].position)){
				if(Input.touches[q].phase == TouchPhase.Began){
					MontaArmaTeste.reference.salvaTudo();
					Application.LoadLevel(3);
				}
			}else if(startButtonNormal.HitTest(Input.touches[q].position)){
				if(Input.touches[q].phase == TouchPhase.Began){
					MontaArmaTeste.reference.salvaTudo();
					Application.LoadLevel(5);
				}
			}else if(Input.touches[q].phase == TouchPhase.Began){
				mudaArma(Input.touches[q].position);
			}
		}
		// Runs after the touches so a tap's new preset is applied in the same frame.
		atualizaCena();
		// MoveTowards advances at most velocidadeTransiçao units per second and never overshoots.
		// With 1, a target 3 units away is reached in about 3 seconds.
		camera.position = Vector3.MoveTowards(camera.position, armaAtual, velocidadeTransiçao * Time.deltaTime);
	}

	public void start_Normal(){
		MontaArmaTeste.reference.salvaTudo();
		// Unlike the other start methods, this one saves the weapon before loading, and it passes
		// scene 5 directly.
		DIALOG_BOX.SHOW_LOADING_DIALOG(5);
	}

	/// <summary>
	/// This and the start methods below only open the loading dialog with a SceneIndexes value.
	/// None of them saves the weapon.
	/// </summary>
	public void startObvavexTests(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.TESTE_SCENE_OBVAVEX);
	}

	public void startDefensive(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.DEFENSIVE_TEST);
	}

	public void start_History(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.TUTORIAL_SCENE);
	}
	
	public void startEp1(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_ONE);
	}
	
	public void startEp2(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_TWO);
	}
	
	public void startEp3(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_THREE);
	}
	
	public void startEp4(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_FOUR);
	}
	
	public void startEp5(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_FIVE);
	}
	
	public void startEp6(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_SIX);
	}
	
	public void startEp7(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_SEVEN);
	}
	
	public void startEp8(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_EIGHT);
	}
	
	public void startEp9(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_NINE);
	}
	
	public void startEp10(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_TEN);
	}
	
	public void startEp11(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_ELEVEN);
	}
	
	public void startEp12(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_TWELVE);
	}
	
	public void startEp13(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_THIRTEEN);
	}
	
	public void startEp14(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_FOURTEEN);
	}
	
	public void startEp15(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_HISTORY_EPISODE_FIFTEEN);
	}

	public void startDefensive1(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_ONE);
	}
	
	public void startDefensive2(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_TWO);
	}
	
	public void startDefensive3(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_THREE);
	}
	
	public void startDefensive4(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_FOUR);
	}
	
	public void startDefensive5(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_FIVE);
	}
	
	public void startDefensive6(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_SIX);
	}
	
	public void startDefensive7(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_SEVEN);
	}
	
	public void startDefensive8(){
		DIALOG_BOX.SHOW_LOADING_DIALOG(SceneIndexes.INGRIVILLE_DEFENSIVE_MISSION_EIGHT);
	}

	void mudaArma(Vector3 touch){
		// Screen.width/2 is integer division, so on a 1081-wide screen x 540 already counts as the
		// right half.
		if (touch.x >= Screen.width/2){
			// Right taps step forward and left taps step back, wrapping in 1..3: a right tap from
			// 3 gives 1, and a left tap from 1 gives 3.
			if (cenaProxima == 3){
				cenaProxima = 1;
			}
			else{
				cenaProxima++;
			}
		}
		else{
			if (cenaProxima == 1){
				cenaProxima = 3;
			}
			else{
				cenaProxima--;
			}
		}
	}

	/// <summary>
	/// Copies the chosen preset position into armaAtual, which Update moves the camera toward.
	/// Values outside 1..3 leave the state unchanged.
	/// </summary>
	void atualizaCena(){
		// Only acts when the choice changed, so an unchanged index leaves the current target
		// alone.
		if (cenaAtual != cenaProxima){
			if (cenaProxima == 1){
				armaAtual = arma1;
				cenaAtual = cenaProxima;
			}
			else if (cenaProxima == 2){
				armaAtual = arma2;
				cenaAtual = cenaProxima;
			}
			else if (cenaProxima == 3){
				armaAtual = arma3;
				cenaAtual = cenaProxima;
			}
		}
	}
}
