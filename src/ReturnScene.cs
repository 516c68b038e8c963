/*
 * Starts async loading of the scene at the given build index.
 */
using UnityEngine;

public class ReturnScene : MonoBehaviour {

    public void returnToScene(int indexScene) {
        Application.LoadLevelAsync(indexScene);
    }

}
