/*
 * Animates the death screen. Start records the background's position and size and the three
 * configured colours, hides all three elements by zeroing alpha, and pauses the game without
 * changing time scale. Each Update fades the background and text in over timeFadeIn and ties the
 * darkness overlay to audio playback. It also bounces the background between its origin and
 * posTransition and scaleTransition.
 */
using UnityEngine;
using UnityEngine.UI;

public class YouDiedDialogManager : MonoBehaviour {

	public Image darknessEffect;
	public Image youDiedBackground;
	public Text youDiedText;

	public Vector3 posTransition;

	public Vector2 scaleTransition;

	public float timeFadeIn;
	public float velocityTransition;

	private Color darknessEffectColor;
	private Color youDiedBackgroundColor;
	private Color youDiedTextColor;
	private Vector3 originPos;
	private Vector2 originScale;
	private float fadeAlpha;
	private float transitionAlpha;
	private sbyte transitionCoef = 1;
	private bool isFade = true;

	private AudioSource myAudio;

	// Use this for initialization
	void Start () {
		originPos = youDiedBackground.GetComponent<RectTransform> ().anchoredPosition3D;
		originScale = youDiedBackground.GetComponent<RectTransform> ().sizeDelta;	

		darknessEffectColor = darknessEffect.color;
		youDiedBackgroundColor = youDiedBackground.color;
		youDiedTextColor = youDiedText.color;

		myAudio = GetComponent<AudioSource> ();

		setAlphaToElements (0,0,0);
		SceneController.instance.pauseGameWithoutTimeScale ();
	}
	
	// Update is called once per frame
	void Update () {
		fadeAlpha += Time.deltaTime;
		// transitionAlpha moves back and forth between 0 and 1, and the sign flips at each end.
		// With velocityTransition 0.5, each direction takes 2 s.
		transitionAlpha += Time.deltaTime * velocityTransition * transitionCoef;

		float alpha = fadeAlpha / timeFadeIn;

		if (alpha >= 1) {
			alpha = 1;
			isFade = false;
		} 

		setAlphaToElements (getAlphaDarknessEffect(), alpha, alpha);

		if (transitionAlpha >= 1) {
			transitionCoef = -1;
			transitionAlpha = 1;
		}else if (transitionAlpha <= 0) {
			transitionCoef = 1;
			transitionAlpha = 0;
		}

		youDiedBackground.GetComponent<RectTransform> ().anchoredPosition3D = Vector3.Slerp (originPos, posTransition, transitionAlpha);
		youDiedBackground.GetComponent<RectTransform> ().sizeDelta = Vector2.Lerp (originScale, scaleTransition, transitionAlpha);
	}

	/// <summary>
	/// Multiplies the stored original alpha, so passing 1 restores the colour set in the scene.
	/// </summary>
	private void setAlphaToElements(float alphaDarkness, float alphaBackground, float alphaText){
		Color color = new Color();
		color = darknessEffectColor;
		color.a *= alphaDarkness;
		darknessEffect.color = color;

		color = new Color();
		color = youDiedBackgroundColor;
		color.a *= alphaBackground;
		youDiedBackground.color = color;

		color = new Color();
		color = youDiedTextColor;
		color.a *= alphaText;
		youDiedText.color = color;
	}

	/// <summary>
	/// While the clip plays, the darkness reaches full strength at half its length. For a 4 s clip,
	/// it is at 0.5 after 1 s. Once playback stops, the overlay stays fully dark.
	/// </summary>
	private float getAlphaDarknessEffect(){
		if (myAudio.isPlaying) {
			float halfTime = myAudio.clip.length/2;
			float time = myAudio.time;
			float alpha = time/halfTime;

			if(alpha >= 1){
				alpha = 1;
			}

			return alpha;
		}
	
		return 1;
	}
}
