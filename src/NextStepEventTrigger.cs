/// <summary>
/// On any collider entering, this trigger event advances the tutorial manager by one step, and its
/// other callbacks do nothing.
/// </summary>
public class NextStepEventTrigger : TriggerEvents {

    public void onEnter(UnityEngine.Collider hit) {
        TutorialManager.instance.nextStep();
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
