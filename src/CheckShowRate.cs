/*
 * Decides once per run, after the main-menu tutorial is done, whether to spawn the rate dialog. It
 * loads the stored RateData into the static data field, which RateDialogManager later changes and
 * saves.
 */
using UnityEngine;
using PersistRate;

public class CheckShowRate : MonoBehaviour
{
    public float initialTimeRate, incTimeRate;
    public GameObject rateDialog;
    public static RateData data;
    /// <summary>
    /// Copied from incTimeRate in Start so RateDialogManager can push the next prompt back by this
    /// amount.
    /// </summary>
    public static float incTime = 0;

    /// <summary>
    /// Static, so only the first instance to get past the tutorial check goes on to evaluate; later
    /// instances destroy themselves.
    /// </summary>
    public static bool canShowDialog = true;

    // Use this for initialization
    void Start()
    {
        // Returns before touching canShowDialog and without destroying the component, so a later
        // instance can still evaluate.
        if(SGBD.getMetadata().getMainMenuTutorialDone() == false)
        {
            return;
        }

        incTime = incTimeRate;
        if (CheckShowRate.canShowDialog)
        {
            Debug.Log("primeira vez que entro");
            CheckShowRate.canShowDialog = false;
            try
            {
                data = RateData.recovery();
            }
            catch
            {
                Debug.Log("new no persist.");
                data = new RateData(initialTimeRate, true);
            }

            if(data == null)
            {
                Debug.Log("new no persist.");
                data = new RateData(initialTimeRate, true);
            }

            float timeNow = SGBD.getMetadata().timeStamp / 1000f;
            Debug.Log("tempo atual " + timeNow + " tempo no data " + data.getTime());

            // The example timeStamp 250000 gives 250; against a stored time of 200 with canShow
            // true, the dialog is spawned.
            if (timeNow > data.getTime() && data.getCanShow())
            {
                GameObject dialog = (GameObject)Instantiate(rateDialog);
                Debug.Log("Instancia");
            }
            else
            {
                Destroy(this);
                Debug.Log("nao estou com tempo suficiente ou nao posso mostrar a dialog");
            }
        }
        else
        {
            Destroy(this);
            Debug.Log("nao e a primeira vez.");
        }
            
    }
}
