/*
 * Shows the profile's gold in this object's Text with the "N" format (grouped digits), refreshed
 * about once a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldController : MonoBehaviour {
	private Text myText;
	private float updateTime = 1.0f;

	void Awake(){
		myText = GetComponent<Text> ();
	}

	// Use this for initialization
	void Start () {
		myText.text = UserProfilerLoader.instance.getUserProfile ().gold.ToString("N");
	}
	
	// Update is called once per frame
	void Update () {
		updateTime -= Time.deltaTime;
		if (updateTime <= 0) {
			myText.text = UserProfilerLoader.instance.getUserProfile ().gold.ToString("N");
			updateTime = 1.0f;
		}
	}
}
