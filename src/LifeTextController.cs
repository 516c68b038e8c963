/*
 * Shows the profile's life as a whole percentage, refreshed about once a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeTextController : MonoBehaviour {
	private Text myText;
	private float countTime = 1.0f;

	// Use this for initialization
	void Start () {
		myText = GetComponent<Text>();
		updateLife ();
	}
	
	// Update is called once per frame
	void Update () {
		if(countTime <= 0){
			updateLife();
			countTime =	1.0f;
		}else{
			countTime -= Time.deltaTime;
		}
	}
	
	private void updateLife(){
		float zeroOne = UserProfilerLoader.instance.getUserProfile ().life;
		// Caps the value at 100 but not below; the int cast truncates, so 99.7 shows as "99 %" and
		// 120 as "100 %".
		zeroOne = (zeroOne > 100.0) ?  100.0f : zeroOne;
		myText.text = ((int)zeroOne).ToString () + " %";
	}

}
