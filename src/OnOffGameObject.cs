using UnityEngine;

/// <summary>
/// Toggles objectOnOff active state every timeDelay seconds; defaults to this object.
/// </summary>
public class OnOffGameObject : MonoBehaviour {
	public GameObject objectOnOff;
	public float timeDelay = 1f;

	float countTime;

	// Use this for initialization
	void Start () {
		countTime = 0;
		if (objectOnOff == null) {
			objectOnOff = gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {
		countTime += Time.deltaTime;

		if (countTime > timeDelay) {
			countTime = 0;
			// Deactivating this object also stops its own Update, so self-toggling happens only
			// once.
			objectOnOff.SetActive (!objectOnOff.activeSelf);
		}
	}
}
