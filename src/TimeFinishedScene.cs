/*
 * Counts down timeFinished in scaled seconds, then marks a death save if isDead is set, finalizes
 * the scene, and removes only this component.
 */
using UnityEngine;

public class TimeFinishedScene : MonoBehaviour
{
	public float timeFinished = 5f;
	public bool isDead = false;

	void Update(){
		timeFinished -= Time.deltaTime;
		if (timeFinished <= 0) {
			if(isDead){
				SceneController.instance.saveMode = SceneController.SAVE_MODE.DEAD;
			}
			SceneController.instance.finalizeScene();
			Destroy(this);
		}
	}
}
