/*
 * Awards secondary objective 3 when the gap between timePlayed and maxSecondsToFinalizeScene
 * reaches 420 seconds (7 * 60) while at least 70 zombies are dead.
 */
using UnityEngine;

public class CheckObjectiveKillMissionSeven : MonoBehaviour {
    float countTime = 1;
	// Update is called once per frame
	void Update () {
        // countTime is never reset, so after the first second the check runs every frame until it
        // passes.
        countTime -= Time.deltaTime;
        if(countTime <= 0)
        {
            float time = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);

            if (time >= 7 * 60 && SceneController.instance.stats.countDeadZoobies >= 70)
            {
                MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
                Destroy(gameObject);
            }
        }
	}
}
