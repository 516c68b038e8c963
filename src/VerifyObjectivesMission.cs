/// <summary>
/// On entering, it finishes the mission. It completes secondary objective 1 if the absolute gap
/// between played time and the scene's max seconds is at least 360. Objective 2 follows if life
/// matches 100 within 0.1, and objective 3 if no bullets were fired.
/// </summary>
public class VerifyObjectivesMission : TriggerEvents {

    private readonly float timeObjective = 360f;

    public void onEnter(UnityEngine.Collider hit) {
        MissionObjectives.instance.finishedMission();

        float timePlayedByPlayer = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
        if (timePlayedByPlayer >= timeObjective) {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if (UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100f, 0.1f)) {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }

        if (SceneController.instance.stats.countBulletsFired == 0) {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
        }
    }

    public void onAwake() {
    }

    public void onExit(UnityEngine.Collider hit) {
    }

    public void onStart() {
    }

    public void onGuideCreate() {
    }

    public void onGuideClose() {
    }

    public void onGuideNext() {
    }

}
