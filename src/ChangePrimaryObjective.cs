/// <summary>
/// On any collider entering, it replaces the first primary objective with the mission-two third
/// objective term, and its other trigger callbacks do nothing.
/// </summary>
public class ChangePrimaryObjective : TriggerEvents {

    public void onEnter(UnityEngine.Collider hit) {
        MissionObjectives.instance.primaryObjective[0] = TRANSLATABLE_TERMS.Ingriville_mission_two_primary_objective_three;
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
