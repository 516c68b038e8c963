/*
 * Pauses the game on Awake without changing time scale, then on Start applies the button
 * visibility flags and removes this component.
 */
using UnityEngine;

public class PauseGameAndHideButtons : MonoBehaviour {

	public bool showAnalogs;
	public bool showSideMenu;
	public bool showChangeWeapon;
	public bool showPause;

	// Use this for initialization
	void Awake () {
		SceneController.instance.pauseGameWithoutTimeScale();
	}

	void Start () {
		SceneController.instance.setVisibledButtons (showAnalogs, showAnalogs, showChangeWeapon, showSideMenu, showPause);
		Destroy(this);
	}
}
