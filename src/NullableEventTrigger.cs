/*
 * A do-nothing TriggerEvents that TriggerManager uses when eventClass is blank, so its hook calls
 * need no null checks.
 */
using UnityEngine;

public class NullableEventTrigger : TriggerEvents {
    #region implemented abstract members of AbstractEvents

    public void onEnter(Collider hit)
    {
    }

    public void onExit(Collider hit)
    {
    }

    public void onStart()
    {
    }

    public void onAwake()
    {
    }

    #endregion

    public void onGuideCreate ()
    {
    }

    public void onGuideClose ()
    {
    }

    public void onGuideNext ()
    {
    }
}
