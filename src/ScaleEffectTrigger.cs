/*
 * executeEffect plays a single pulse: scaleObject's scale goes from minScale to maxScale over
 * timeScale seconds and back again. isExecuteEffect is 1 while growing, -1 while shrinking and 0
 * when idle, and calls made mid-pulse are ignored.
 */
using UnityEngine;

public class ScaleEffectTrigger : MonoBehaviour {
	public Vector3 minScale;
	public Vector3 maxScale;
	
	public GameObject scaleObject;
	
	public float timeScale = 1f;
	
	float countTime;
	
	sbyte isExecuteEffect;
	
	// Use this for initialization
	void Start () {
		if(scaleObject == null){
			scaleObject = gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isExecuteEffect != 0){
			countTime += Time.deltaTime * isExecuteEffect;
		
			float alpha = countTime / timeScale;
		
			if(alpha > 1 || alpha < 0){
				if(isExecuteEffect == 1){
					alpha = 1;
					countTime = timeScale;
					isExecuteEffect = -1;
				}else{
					alpha = 0;
					isExecuteEffect = 0;
				}
			}

			scaleObject.transform.localScale = Vector3.Lerp (minScale, maxScale, alpha);
		}
	}
	
	public void executeEffect () {
		if (isExecuteEffect == 0) {
			isExecuteEffect = 1;
			countTime = 0;
		}
	}
	
	/// <summary>
	/// Stopping freezes the current scale rather than resetting it.
	/// </summary>
	public void stopEffect () {
		isExecuteEffect = 0;
	}
}
