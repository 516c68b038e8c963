/*
 * Runs the in-game pause/resume button and passes weapon actions on to the weapon manager.
 * onClickResume toggles the game through SceneController, then reads the new paused state. If the
 * game is now paused, it hides the other buttons, shows the play sprite and spawns a pause menu.
 * If the game is running again, it restores the buttons, shows the pause sprite and destroys that
 * menu. Escape runs the same toggle, but only when the checks in Update pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionButtonsHandler : MonoBehaviour {
	
	public Sprite playSprite;
	public Sprite pauseSprite;
	public Button resumeButton;
	public GameObject gameSceneMenu;

	public RectTransform reload;
	public RectTransform reloadGun;

	//singleton
	public static ActionButtonsHandler instance = null;

	private GameObject currentSceneMenu;

	void Awake(){
		
		// Each Awake overwrites the static field, so instance points at whichever handler woke
		// most recently.
		instance = this;
		
	}

	void Start () {
		
		currentSceneMenu = null;
	}
	
	void Update () {

		// Escape toggles only when all of these hold: the game is not paused, no dialog is open,
		// getIDead returns 0 and the pause menu object is active.
		if(Input.GetKeyDown(KeyCode.Escape) && (!SceneController.instance.isPaused()) && (!SceneLoadFunctions.existDialog)
		   && (SceneController.instance.stats.getIDead() == 0) && (SceneController.instance.pauseMenu.activeSelf)){
		
			this.onClickResume();
		}
	}
	
	public void onClickResume(){
		
		SceneController.instance.resumeGame();
		
		// destroyInventory runs on every toggle, before the paused check.
		SceneController.instance.destroyInventory();

		// This reads the state after resumeGame has toggled it, so a true result means the game
		// has just been paused.
		if(SceneController.instance.isPaused()){
			
			SceneController.instance.setVisibledButtons(false,false, false, false, true);
			
			resumeButton.image.sprite = playSprite;
		
			currentSceneMenu = (GameObject)Instantiate(this.gameSceneMenu);
			// The spawned menu is given this handler as its action owner.
			currentSceneMenu.GetComponent<GameSceneMenuHandler>().setActionOwner(this);
			
		} else {
			
			SceneController.instance.setVisibledButtons(true,true, true, true, true);
			
			resumeButton.image.sprite = pauseSprite;

			// Guards the case where the game is unpaused without a menu ever having been spawned.
			if(currentSceneMenu != null){
			
				Destroy(currentSceneMenu);
				currentSceneMenu = null;
			}
		}
	}
	//chamada de evento adicionaro ao botão de trocar de arma
	public void changeCurrentWeapon(AudioSource audioClick){

		WeaponReference.gerenciadorArma.changeCurrentWeapon(audioClick);
	}

	public void reloadWeapon(){
		
		WeaponReference.gerenciadorArma.reloadWeapon();
	}
}
