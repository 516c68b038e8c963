/*
 * Moves the anchored position back and forth between from and to. alpha bounces between 0 and 1 at
 * velocity per second, so each one-way pass takes 1/velocity seconds.
 */
using UnityEngine;

public class PositionRepeatUI : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;

	public float velocity = 1;

	Vector3 actualPosition;
	float alpha;
	sbyte coef = 1;

	RectTransform myTransform;

	// Use this for initialization
	void Start () {
		alpha = 0;
		coef = 1;
		myTransform = GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () {
		if(alpha >= 1){
			alpha = 1;
			coef = -1;
		
		}else if(alpha <= 0){
			alpha = 0;
			coef = 1;
		}
		
		// Lerp clamps alpha, so a step past 0 or 1 is corrected at the next frame's check.
		actualPosition = Vector3.Lerp (from, to, alpha);
		alpha += velocity * Time.deltaTime * coef;

		myTransform.anchoredPosition3D = actualPosition;
	}
}
