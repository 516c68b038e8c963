/*
 * Removes its whole game object at start when a SceneController exists and its save mode is DEAD.
 */
using UnityEngine;

public class MissionConcludedManager : MonoBehaviour
{
    void Start()
    {
        if (SceneController.instance != null)
        {
            if (SceneController.instance.saveMode == SceneController.SAVE_MODE.DEAD)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
