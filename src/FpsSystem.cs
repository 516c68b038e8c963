using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same averaging as Fps, but writes to a UI Text.
/// </summary>
public class FpsSystem : MonoBehaviour {
	public Text fpsText;

	private float tempo;
	private int count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(tempo >= 1){
			fpsText.text = "FPS : " + (1/(tempo/count));
			tempo = 0;
			count = 0;
		}else{
			tempo += Time.deltaTime;
			count++;
		}
	}
}
