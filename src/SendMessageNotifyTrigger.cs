/*
 * Passes the fixed msg string to a StepManager's notify each time a tagged collider enters the
 * trigger.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Send Message Notify")]
public class SendMessageNotifyTrigger : TriggerManager {
    public StepManager listener;
    public string msg;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
        listener.notify(msg);
    }

    protected override void initialize ()
    {
    }
    #endregion
}
