/*
 * Watches one barrier: when it is destroyed the tutorial moves one step on and this component
 * removes itself, and while invincibility is set, the barrier's current life is re-applied every
 * frame.
 */
using UnityEngine;

public class BarrierDestroyNextStep : MonoBehaviour {

    public static BarrierDestroyNextStep instance;

    public BarrierController myBarrier;

    private bool invencibleBarrier;

    private void Awake() {
        instance = this;
    }

    void Update() {
        if (myBarrier == null) {
            TutorialManager.instance.nextStep();
            Destroy(this);
        } else if (invencibleBarrier) {
            myBarrier.setLife(myBarrier.life);
        }
    }

    public void setInvencible(bool enabled) {
        invencibleBarrier = enabled;
    }

}
