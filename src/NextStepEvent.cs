/// <summary>
/// On any collider entering, this trigger event advances the current StepManager by one step, and
/// its other callbacks do nothing.
/// </summary>
public class NextStepEvent : TriggerEvents {

    public void onEnter(UnityEngine.Collider hit) {
        StepManager.instance.nextStep();
    }

    public void onExit(UnityEngine.Collider hit) {
    }

    public void onStart() {
    }

    public void onAwake() {
    }

    public void onGuideCreate() {
    }

    public void onGuideClose() {
    }

    public void onGuideNext() {
    }

}
