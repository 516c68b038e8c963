/*
 * Plays a sequence of translated guide dialogs: a qualifying entry shows the first term, and each
 * dialog click shows the next one until the list runs out, which is then reported to the event
 * hook.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Call guide dialog")]
public class CallGuideDialogTrigger:TriggerManager,GameDialogListener
{
    public TRANSLATABLE_TERMS[] term;
    private int indexDialog;
    private bool calledDialog;
    protected override void triggerEnter (Collider hit)
    {
        // term must hold at least one entry, because term[0] is read here; calledDialog is never
        // reset, so the sequence runs once per component.
        if (!calledDialog) {
            indexDialog = 0;
            DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater ().getTerm (term [0]), this);
            calledDialog = true;
            indexDialog++;
            md.onGuideCreate ();
        }
    }

    protected override void initialize ()
    {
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
        // With three terms, entry shows term 0 and sets indexDialog to 1, the next two clicks show
        // terms 1 and 2, and the third click (index 3) closes; oneHit is applied here because
        // canDestroy blocks the base class.
        if (indexDialog >= this.term.Length) {		
            md.onGuideClose ();
            if (oneHit) {
                Destroy (this);
            }
        } else {
            DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater ().getTerm (term [indexDialog]), this);
            indexDialog++;
            md.onGuideNext ();
        }
    }

    #endregion
}
