/*
 * Base for step-driven missions: nextStep and jumpNextStep raise step and call the subclass's
 * stepAction, and Update calls stepUpdate every frame. Guide messages are shown one at a time from
 * a term array, and each click or timeout shows the next. After the last message, the step
 * advances only if autoStep was set. applyDelayNextStep advances the step once its countdown
 * reaches zero, and the last instance to wake is exposed statically.
 */
using UnityEngine;

public abstract class StepManager : MonoBehaviour, GameDialogListener, BasicListener {

    public static StepManager instance;

    protected byte step;
    private byte guideCount;
    private byte indexGuide;
    private TRANSLATABLE_TERMS[] terms;
    private bool autoNextStep;
    private bool isShow;
    private bool isDelay;
    private bool autoDestroy = false;
    private float timeDestroy, countTimeGuide, countTimeDelay;

    private GameObject actualGuide;

    public virtual void Awake() {
        instance = this;
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        stepUpdate();
        if (autoDestroy) {
            countTimeGuide += Time.deltaTime;
            if (countTimeGuide >= timeDestroy) {
                Destroy(actualGuide);
                // A timeout is handled as a click, so the next message shows or the sequence ends
                // just as if the player had pressed.
                onClick(null, GameDialogButton.BUTTON_1, 0);
            }
        }
        if (isDelay) {
            countTimeDelay -= Time.deltaTime;
            if (countTimeDelay <= 0.0f) {
                nextStep();
                isDelay = false;
            }
        }
    }

    protected abstract void stepAction();

    protected abstract void stepUpdate();

    public void nextStep() {
        step++;
        stepAction();
    }

    public void jumpNextStep() {
        // Skips one step: from 3 it goes straight to 5 and runs only step 5's action.
        step += 2;
        stepAction();
    }

    protected void showGuideDialog(TRANSLATABLE_TERMS[] terms, bool autoStep) {
        if (isShowGuide()) {
            // Showing a new sequence removes the visible dialog first, and the fields below
            // overwrite the old sequence.
            Destroy(actualGuide);
        }
        // Counts the messages still to show after the first; for example, three terms leave 2 once
        // the first is shown.
        guideCount = (byte)terms.Length;
        indexGuide = 0;
        this.terms = terms;
        autoNextStep = autoStep;
        actualGuide = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(this.terms[indexGuide]), this);
        guideCount--;
        isShow = true;
    }

    protected void showGuideDialog(TRANSLATABLE_TERMS[] terms, bool autoStep, float timeDestroy) {
        if (isShowGuide()) {
            Destroy(actualGuide);
        }
        guideCount = (byte)terms.Length;
        indexGuide = 0;
        this.terms = terms;
        autoNextStep = autoStep;
        actualGuide = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(this.terms[indexGuide]), this);
        guideCount--;
        isShow = true;
        autoDestroy = true;
        this.timeDestroy = timeDestroy;
        countTimeGuide = 0;
    }

    protected void applyDelayNextStep(float delayTime) {
        isDelay = true;
        countTimeDelay = delayTime;
    }

    protected bool isShowGuide() {
        return isShow;
    }

    /// <summary>
    /// Called by the dialog and by the timeout with who null, and it reads none of its arguments.
    /// </summary>
    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
        if (guideCount > 0) {
            indexGuide++;
            actualGuide = DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(terms[indexGuide]), this);
            guideCount--;
            // Each new message restarts the timeout count.
            countTimeGuide = 0;
        } else {
            isShow = false;
            autoDestroy = false;
            if (autoNextStep) {
                nextStep();
            }
        }
    }

    public virtual void notify() {
    }

    public virtual void notify(string message) {
    }

}
