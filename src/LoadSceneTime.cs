using UnityEngine;

public class LoadSceneTime : MonoBehaviour {

    public int indexSceneOpen;
    public float timeToLoad = 5.0f;

    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void loadScene() {
        // Loads the scene with index indexSceneOpen asynchronously.
        Application.LoadLevelAsync(indexSceneOpen);
    }
}
