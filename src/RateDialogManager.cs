/*
 * Button handlers for the rate prompt that CheckShowRate spawns. Each one updates the shared
 * CheckShowRate.data, saves it, and closes the dialog, so CheckShowRate.Start must have loaded
 * data first.
 */
using UnityEngine;
using UnityEngine.UI;
using PersistRate;

public class RateDialogManager : MonoBehaviour
{
    public Text description;
    public Text rateButtonText, notNowButtonText, neverButtonText;

    public TRANSLATABLE_TERMS descriptionTerm;
    public TRANSLATABLE_TERMS rateTerm, notNowTerm, neverTerm;
    public TRANSLATABLE_TERMS rateMessageTerm;

    void Start()
    {
        description.text = TranslatorFactory.getTranslater().getTerm(descriptionTerm);
        rateButtonText.text = TranslatorFactory.getTranslater().getTerm(rateTerm);
        notNowButtonText.text = TranslatorFactory.getTranslater().getTerm(notNowTerm);
        neverButtonText.text = TranslatorFactory.getTranslater().getTerm(neverTerm);
    }

    public void rateClick()
    {
        // Disables future prompts before opening the store page, then shows the translated thanks
        // notification.
        CheckShowRate.data.setCanShow(false);
        CheckShowRate.data.saveData();
        UtilsClass.openAppOnPlayStore(UnityEngine.Application.bundleIdentifier);
        DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(rateMessageTerm), null);
        Destroy(gameObject);
    }

    public void notNowClick()
    {
        // Reschedules the prompt to the current time plus the increment that CheckShowRate stored,
        // leaving canShow true.
        CheckShowRate.data.incTime(CheckShowRate.incTime);
        CheckShowRate.data.saveData();
        Destroy(gameObject);
    }

    public void neverClick()
    {
        // Same as rateClick but without opening the store.
        CheckShowRate.data.setCanShow(false);
        CheckShowRate.data.saveData();
        Destroy(gameObject);
    }
}
