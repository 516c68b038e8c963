/*
 * Popup announcing a power: while it exists the game is paused without changing time scale and the
 * action buttons are hidden, and when it goes the game resumes, the buttons return and the
 * listener is notified.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsPowerHandler : MonoBehaviour {
    
    public Text name;
    public Text description;

    public float timeToDestroy;

    private float currentTime;

    private BasicListener listener;

    /// <summary>
    /// Defaults to an EmptyListener so destroyObject can always notify.
    /// </summary>
    void Awake() {
        listener = new EmptyListener();
    }

    void Start () {
        SceneController.instance.pauseGameWithoutTimeScale();
        SceneController.instance.setVisibledButtons(false, false, false, false, false);
    }
	
	void Update () {
	    if(currentTime > timeToDestroy) {
            destroyObject();
        }else {
            currentTime += Time.deltaTime;

            if (Input.GetKeyDown(KeyCode.Escape)) {
                destroyObject();
            }
        }

        // Taps, and left clicks in the editor only, dismiss the popup only after it has been up
        // for over one second; Escape works at once.
        if(currentTime > 1) {
            foreach (Touch i in Input.touches) {
                if (i.phase == TouchPhase.Began) {
                    destroyObject();
                    break;
                }
            }

            if (Application.isEditor) {
                if (Input.GetMouseButtonDown(0)) {
                    destroyObject();
                }
            }
        }
	}

    /// <summary>
    /// Stores the listener first, then fills the texts; returns this for chaining.
    /// </summary>
    public StatsPowerHandler setValues(string name, string description, BasicListener listener) {
        this.listener = listener;

        return setValues(name, description);
    }

    public StatsPowerHandler setValues(string name, string description) {
        this.name.text = name;
        this.description.text = description;

        return this;
    }

    private void destroyObject() {
        SceneController.instance.continueGame();
        SceneController.instance.setVisibledButtons(true, true, true, true, true);
        listener.notify();

        Destroy(gameObject);
    }
}
