/*
 * Quits the application through Application.Quit when clickExit is invoked.
 */
using UnityEngine;

public class ExitFunctions : MonoBehaviour {

    public void clickExit()
    {
        Application.Quit();
    }
}
