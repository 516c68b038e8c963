/*
 * Shows one translated guide dialog on the first qualifying entry, then removes both the dialog
 * and this component once timeToDestroy seconds have run out.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Call Auto-Destruct guide dialog")]
public class CallAutoDestructGuideTrigger:TriggerManager,GameDialogListener
{
    public TRANSLATABLE_TERMS term;
    public float timeToDestroy;
    private bool calledDialog;
    private GameObject msg;
    private void Update ()
    {
        // Counting starts only after the dialog is shown; with timeToDestroy at 3, both are
        // destroyed on the first frame after about three seconds of summed deltaTime.
        if (calledDialog) {
            if (timeToDestroy <= 0) {
                Destroy (msg);
                Destroy (this);
            } else {
                timeToDestroy = timeToDestroy - Time.deltaTime;
            }
        }
    }

    protected override void triggerEnter (Collider hit)
    {
        if (!calledDialog) {
            msg = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater ().getTerm (term), this);
            calledDialog = true;
            md.onGuideCreate ();
        }
    }

    protected override void initialize ()
    {
        // Forcing oneHit off, together with canDestroy returning false, stops the base class from
        // destroying the component before the timer ends.
        oneHit = false;
    }

    #region implemented abstract members of TriggerManager

    protected override bool canDestroy ()
    {
        return false;
    }

    #endregion

    #region GameDialogListener implementation

    public void onClick (GameDialog who, GameDialogButton clicked, int operationReturn)
    {
    }

    #endregion
}
