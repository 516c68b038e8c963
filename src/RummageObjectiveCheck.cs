/*
 * Once a second, checks whether the scene's found-item count has reached countRummage. If it has,
 * it completes secondary objective indexObjective and removes itself.
 */
using UnityEngine;

[AddComponentMenu("Check Objectives Mission/Rummage Check Count")]
public class RummageObjectiveCheck : MonoBehaviour {

    private readonly float DELAY_CHECK = 1.0f;

    public int countRummage;
    public int indexObjective;

    /// <summary>
    /// Starting negative makes the first frame run the check at once.
    /// </summary>
    private float countTime = -1.0f;

    void Update() {
        countTime -= Time.deltaTime;
        if (countTime < 0.0f) {
            if (SceneController.instance.stats.countItemsFound >= countRummage) {
                MissionObjectives.instance.setFinishedSecundaryObjective(true, indexObjective);
                Destroy(this);
            }
            countTime = DELAY_CHECK;
        }
    }

}
