/*
 * Counts timeCall down each frame; at zero it instantiates the scene's result dialog with the
 * stored config, which is null if setConfig was never called, and then removes itself.
 */
using UnityEngine;

public class TimeCallResultDialog : MonoBehaviour
{

    public float timeCall = 5f;
    ResultDialogConfig config;

    public void setConfig(ResultDialogConfig config)
    {
        this.config = config;
    }

    // Update is called once per frame
    void Update()
    {
        timeCall -= Time.deltaTime;

        if(timeCall <= 0)
        {
            Instantiate(SceneController.instance.resultDialog).GetComponent<ResultDialogManager>().setConfig(config);
            Destroy(this);
        }
    }
}
