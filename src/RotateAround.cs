/*
 * Moves this object on a horizontal circle of radiusDist around a centre, at angleVelocity degrees
 * per second.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour {
	public Transform aroundPoint;
	public float angleVelocity = 30f;
	public float radiusDist = 0.1f;
	
	float angle;
	
	Vector3 posAround;
	
	// Use this for initialization
	void Start () {
		if(aroundPoint != null){
			// The centre is taken once, so later movement of aroundPoint is not followed.
			posAround = aroundPoint.position;
		}else{
			posAround = transform.position;
		}
	}
	
	// Update is called once per frame
	void Update () {
    	transform.position = new Vector3(posAround.x + Mathf.Cos(angle * Mathf.PI / 180) * radiusDist, posAround.y, posAround.z + Mathf.Sin(angle * Mathf.PI / 180) * radiusDist);
    	angle += angleVelocity * Time.deltaTime;
	}
}
