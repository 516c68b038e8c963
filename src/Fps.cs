using UnityEngine;

/// <summary>
/// Shows the average frame rate about once a second. Example: 60 frames in 1.0 s gives 1 / (1/60) =
/// 60.
/// </summary>
public class Fps : MonoBehaviour {

	private float tempo;
	private int count;
	private GUIText guiText;

	// Use this for initialization
	void Start () {
		guiText = gameObject.GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update () {
		// The frame that posts the value does not add its own deltaTime, so each window leaves out
		// one frame.
		if(tempo >= 1){
			guiText.text = "FPS : " + (1/(tempo/count));
			tempo = 0;
			count = 0;
		}else{
			tempo += Time.deltaTime;
			count++;
		}
	}
}
