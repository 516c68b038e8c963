/*
 * A tappable label. On a new touch over it, it writes idToWrite to PlayerPrefs as the chosen
 * primary, secondary and white weapon, so all three selections get the same id.
 */
using UnityEngine;

public class WriteSelectWeapon : MonoBehaviour {
	public int idToWrite;

	private GUIText myText;

	// Use this for initialization
	void Start () {
		myText = gameObject.GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update () {
		for(int q = 0; q<Input.touchCount; q++){
			if(myText.HitTest(Input.touches[q].position)){
				if(Input.touches[q].phase == TouchPhase.Began){
					PlayerPrefs.SetInt(DataBaseKeys.selectedPrimaryWeapon, idToWrite);
					PlayerPrefs.SetInt(DataBaseKeys.selectedSecundaryWeapon, idToWrite);
					PlayerPrefs.SetInt(DataBaseKeys.selectedWhiteWeapon, idToWrite);
				}
			}
		}
	}
}
