/*
 * Floating "+ value" label that flies from where it spawned to a target stat while growing to
 * finalScale, then raises the SceneController flag for its stat type, asks for a stats refresh and
 * destroys itself. setValues must come before Start, which reads the target's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsTextHandler : MonoBehaviour {

    public Text text;

    public float time = 1f;
    public float velocityMin = 5;
    public float velocityMax = 7;
    public float finalScale = 2;

    private float velocity;

    private RectTransform origin;
    private RectTransform target;
    private Vector3 from;
    private Vector3 to;
    private float initialScale;
    private float t;
    private bool run;

    private StatsType type;

	// Use this for initialization
	void Start () {
        origin = GetComponent<RectTransform>();
        from = origin.anchoredPosition3D;
        to = target.anchoredPosition3D;
        // Random per label, so labels spawned together arrive at different moments.
        velocity = Random.Range(velocityMin, velocityMax);

        initialScale = origin.localScale.x;
	}

    void Update() {
        if (run) {
            // Progress grows linearly at 1 / time per second plus a share proportional to itself,
            // so the label speeds up. With time 1, velocity 6 and 0.1 s frames, the first frame
            // takes t to 0.1 and then to 0.16.
            t += (1.0f / time) * Time.deltaTime;
            t += t * (velocity * Time.deltaTime);


            if (t < 1) {
                origin.anchoredPosition3D = Vector3.Lerp(from, to, t);
                float currentScale = initialScale + ((finalScale - initialScale) * t);

                origin.localScale = new Vector3(currentScale, currentScale, 1);
            }
            else {
                // Once t reaches 1 the label is snapped to the exact end position and scale before
                // finalize destroys it.
                origin.anchoredPosition3D = to;
                origin.localScale = new Vector3(finalScale, finalScale, 1);

                t = 0;
                run = false;

                finalize();
            }
        }
    }

    public StatsTextHandler setValues(RectTransform target, string text, StatsType type) {
        this.text.text = "+ " + text;
        this.target = target;
        this.type = type;

        defineColor();

        return this;
    }

    public void Run() {
        run = true;
    }

    /// <summary>
    /// Types not listed keep the text's existing colour.
    /// </summary>
    private void defineColor() {
        switch (type) {
            case StatsType.GOLD:
                text.color = new Color(1, 0.76f, 0);
                break;
            case StatsType.KILLED_ZOMBIES:
                text.color = new Color(0.58f, 0.58f, 0.58f);
                break;
            case StatsType.LIFE:
                text.color = new Color(0.9f, 0.011f, 0.011f);
                break;
            case StatsType.SCORE:
                text.color = new Color(1, 0.54f, 0.047f);
                break;
            default:
                break;
        }
    }

    private void finalize() {
        switch (type) {
            case StatsType.GOLD:
                SceneController.instance.updateUIStatsIncrementGold = true;
                break;
            case StatsType.KILLED_ZOMBIES:
                SceneController.instance.updateUIStatsIncrementDeadZombies = true;
                break;
            case StatsType.LIFE:
                SceneController.instance.updateUIStatsIncrementLife = true;
                break;
            case StatsType.SCORE:
                SceneController.instance.updateUIStatsIncrementScore = true;
                break;
            default:
                break;
        }

        SceneController.instance.updateSceneGameStats();

        Destroy(gameObject);
    }
}
