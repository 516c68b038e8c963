/*
 * Watches a trigger volume for the boss object. While the boss is inside, both tanks accept hits
 * and both fuel tank objects are shown; leaving reverses this. Each crossing shows a translated
 * guide dialog, which Update destroys after timeToDestroy seconds.
 */
using UnityEngine;

public class DetectBossTrigger : MonoBehaviour {

	public GameObject bossObject;
	public TankGasManager leftTank;
	public TankGasManager rightTank;

	public TRANSLATABLE_TERMS input;
	public TRANSLATABLE_TERMS output;

	public GameObject fuelTankLeft;
	public GameObject fuelTankRight;

	private bool isShowGuide;
	private GameObject guideObj;
	private float countTime;
	public float timeToDestroy = 5f;

	/// <summary>
	/// Counts the open dialog's remaining lifetime down by frame time and destroys the dialog once
	/// the count drops below zero.
	/// </summary>
	void Update() {
		if(isShowGuide) {
			countTime -= Time.deltaTime;
			if(countTime < 0) {
				Destroy(guideObj);
				isShowGuide = false;
			}
		}
	}

	void OnTriggerEnter(Collider hit) {
		if (hit.gameObject.GetInstanceID () == bossObject.GetInstanceID ()) {
			showMessage(input, timeToDestroy);
			leftTank.enableHit(true);
			rightTank.enableHit(true);
			fuelTankLeft.SetActive(true);
			fuelTankRight.SetActive(true);
		}
	}

	void OnTriggerExit(Collider hit) {
		if (hit.gameObject.GetInstanceID () == bossObject.gameObject.GetInstanceID ()) {
			showMessage(output, timeToDestroy);
			leftTank.enableHit(false);
			rightTank.enableHit(false);
			fuelTankLeft.SetActive(false);
			fuelTankRight.SetActive(false);
		}
	}

	/// <summary>
	/// Any dialog still showing is destroyed first, so a quick enter then exit never leaves two
	/// dialogs open. The countdown then restarts from timeDestroy.
	/// </summary>
	void showMessage(TRANSLATABLE_TERMS term, float timeDestroy) {
		if (isShowGuide) {
			Destroy (guideObj);
		}
		guideObj = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater().getTerm (term), null);
		isShowGuide = true;
		countTime = timeDestroy;
	}

	public void clear() {
		Destroy (gameObject);
		Destroy(guideObj);
	}
}
