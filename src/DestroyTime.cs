using UnityEngine;

/// <summary>
/// Destroys its GameObject once timeDestroy seconds have passed. The check comes before the
/// increment, so it happens one frame after the time is reached.
/// </summary>
public class DestroyTime : MonoBehaviour {
	public float timeDestroy = 4.0f;

	private float countTime = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (countTime >= timeDestroy) {
			Destroy (gameObject);
		} else {
			countTime += Time.deltaTime;
		}
	}
}
