/*
 * Moves the RectTransform (this object's own if who is unset) from its starting anchored position
 * to point and back. t changes by time per second, so time is a rate, not a duration.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateEffect : MonoBehaviour {
	public RectTransform who;
	public Vector2 point;
	
	Vector2 originalPosition;
	
	float t;
	public float time = 1f;
	
	float tCof = 1f;
	
	void Start () {
		if(who == null){
			who = GetComponent <RectTransform>();
		}

		originalPosition = who.anchoredPosition;
	}

	// Update is called once per frame
	void Update () {
		if(t <= 1f && t >= 0){
			t += (time * Time.deltaTime) * tCof;
			lerpeiaTheMan();
		}else{
			tCof *= -1f;
			// When t leaves 0..1, the direction flips and t snaps to 0 going forward or 1 going
			// back, giving one frame without movement.
			resetMe();
		}
	}
	
	void lerpeiaTheMan () {
		who.anchoredPosition = Vector2.Lerp (originalPosition, point, t);
	}
	
	void resetMe () {
		if(tCof > 0){
			t = 0;
		}else{
			t = 1;
		}
	}
}
