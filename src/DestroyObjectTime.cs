using UnityEngine;

/// <summary>
/// Destroys its GameObject once timeToDestroy seconds have elapsed.
/// </summary>
public class DestroyObjectTime : MonoBehaviour {
	public float timeToDestroy = 5f;
	
	float timeCount;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(timeCount >= timeToDestroy){
			Destroy(gameObject);
		}else{
			timeCount += Time.deltaTime; 
		}
	}
}
