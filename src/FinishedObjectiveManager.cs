/*
 * Plays a banner for a finished objective while the game is paused without changing the time
 * scale. Update drives a state machine through step: a 0.2 s wait, then a slide from rightPos to
 * centerPos while the fade panel fades in over timeTransition, then a hold at the center for
 * timeStayCenter, then a slide toward leftPos while it fades out, then it destroys itself and
 * resumes the game. Escape or any new touch ends it early once the first wait is over.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishedObjectiveManager : MonoBehaviour {
	
	public float timeTransition = 2.0f;
	public float timeStayCenter = 1.0f;
	public Image fadePanel;
	public RectTransform movePanel;
	public Text nameObjective;
	public Vector3 rightPos;
	public Vector3 centerPos;
	public Vector3 leftPos;
	public Color fadePanelColor;
	public bool enableSkip = true;
	
	private float countTime;
	private byte step = 0;

	void Start () {
		fadePanel.color = new Color (fadePanelColor.r, fadePanelColor.g, fadePanelColor.b, 0);
		SceneController.instance.pauseGameWithoutTimeScale ();
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			this.skipBanner ();
		}

		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.touches[i].phase == TouchPhase.Began) {
				this.skipBanner();
			}
		}
		
		switch (step) {
		case 0:
			step0 ();
			break;
		case 1:
			step1();
			break;
		case 2:
			step2();
			break;
		case 3:
			step3 ();
			break;
		case 4:
			step4 ();
			break;
		default:
			break;
		}
	}

	void step0 () {
		this.countTime += Time.deltaTime;
		if (this.countTime > 0.2f) {
			this.step++;
			this.countTime = 0;
		}
	}
	
	void step1 () {
		countTime += Time.deltaTime;
		// t goes from 0 to 1 across timeTransition. With 2 s and 0.5 s elapsed, t is 0.25, so the
		// panel is a quarter of the way to the center and the alpha is a quarter of
		// fadePanelColor.a.
		float t = countTime / timeTransition;
		if (countTime > timeTransition) {
			t = 1;
			countTime = 0;
			step++;
		}
		movePanel.anchoredPosition3D = Vector3.Lerp (rightPos, centerPos, t);
		this.setAlphaPanel (t);
	}
	
	void step2 () {
		this.countTime += Time.deltaTime;
		if (countTime > this.timeStayCenter) {
			this.step++;
			// countTime starts at timeTransition so that step3 can count down and take t from 1
			// back to 0.
			this.countTime = this.timeTransition;
		}
	}
	
	void step3() {
		this.countTime -= Time.deltaTime;
		
		float t = countTime / timeTransition;
		if (countTime < 0) {
			t = 0;
			step++;
		} 
		// Because t is falling, a Lerp from leftPos to centerPos moves the panel from the center
		// toward leftPos.
		movePanel.anchoredPosition3D = Vector3.Lerp (leftPos, centerPos, t);
		this.setAlphaPanel (t);
	}
	
	void step4() {
		Destroy (this.gameObject);
		if (SceneController.instance.isPaused()) {
			SceneController.instance.resumeGame();
		}
	}

	private void setAlphaPanel (float alpha) {
		Color newColor =  new Color();
		newColor.r = this.fadePanelColor.r;
		newColor.g = this.fadePanelColor.g;
		newColor.b = this.fadePanelColor.b;
		newColor.a = this.fadePanelColor.a * alpha;
		fadePanel.color = newColor;
	}

	public void setName(string name) {
		this.nameObjective.text = name;
	}

	#region Skip Functions
	/// <summary>
	/// Clearing enableSkip means several touches in the same frame skip only once. Checking step
	/// &gt; 0 ignores input during the opening 0.2 s wait.
	/// </summary>
	private void skipBanner () {
		if (this.enableSkip && step > 0) {
			this.enableSkip = false;
			Destroy(this.gameObject);
			if (SceneController.instance.isPaused()) {
				SceneController.instance.resumeGame();
			}
		}
	}
	#endregion
}
