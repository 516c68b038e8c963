/*
 * Once per second, checks the scene stats; after at least six minutes and 70 kills it awards
 * secondary objective 3 and destroys itself.
 */
using UnityEngine;

public class CheckObjectiveMissionTen : MonoBehaviour
{
	private float countTime = 1f;

	// Update is called once per frame
	void Update ()
	{
		countTime -= Time.deltaTime;
		if (countTime <= 0f) {
			// Absolute gap between timePlayed and the scene limit. For example, a limit of 600 and
			// a timePlayed of 240 give 360, which exactly meets the six-minute check.
			float timePlayed = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
			if (timePlayed >= 6f * 60f && SceneController.instance.stats.countDeadZoobies >= 70) {
				MissionObjectives.instance.setFinishedSecundaryObjective (true, 3);
				Destroy (this.gameObject);
			}
			countTime = 1f;
		}
	}
}
