/*
 * Keeps scaleObject's local scale swinging between minScale and maxScale, with alpha bouncing
 * between 0 and 1 at velocityScale per second.
 */
using UnityEngine;

public class ScaleObjectEffect : MonoBehaviour {
	public Vector3 minScale;
	public Vector3 maxScale;
	
	public GameObject scaleObject;
	
	public float velocityScale = 1f;

	Vector3 actualScale;
	float alpha;
	sbyte coef = 1;

	// Use this for initialization
	void Start () {
		alpha = 0;
		coef = 1;
		if(scaleObject == null){
			scaleObject = gameObject;
		}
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
		
		// Slerp treats the scales as directions and interpolates their length, unlike a straight
		// Lerp.
		actualScale = Vector3.Slerp (minScale, maxScale, alpha);
		alpha += velocityScale * Time.deltaTime * coef;
		
		scaleObject.transform.localScale = actualScale;
	}
}
