/*
 * Ping-pongs objectRender's material color between fromColor and toColor, taking timeTransition
 * seconds in each direction.
 */
using UnityEngine;

public class TransitionColor3DObject : MonoBehaviour {
	public Renderer objectRender;
	public Color fromColor;
	public Color toColor;
	
	public float timeTransition = 1;
	
	sbyte coef = 1;
	
	float countTime = 0;

	// Update is called once per frame
	void Update () {
		countTime += Time.deltaTime * coef;
		
		if (countTime > timeTransition) {
			countTime = timeTransition;
			
			coef = -1;
		}else if(countTime < 0){
			countTime = 0;
			
			coef = 1;
		}
		
		// The clamping above keeps alpha within 0..1.
		float alpha = countTime / timeTransition;
		
		objectRender.material.color = Color.Lerp (fromColor, toColor, alpha);
	}
}
