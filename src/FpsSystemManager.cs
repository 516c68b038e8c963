/*
 * Shows the average frame rate once per second, in red below 30 and in yellow otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class FpsSystemManager : MonoBehaviour {

	public Text fpsText;
	private readonly float UPDATE_TIME = 1.0f;
	private float countTime = 0;
	private int countFpsCall = 0;
	private float sumFps = 0;
	
	void Update () {
		this.countTime -= Time.deltaTime;
		this.countFpsCall++;
		this.sumFps += Time.deltaTime;
		
		if (this.countTime < 0) {
			// The average frame time is inverted: 60 frames that sum to 1.0 s give 1 / (1/60) = 60
			// FPS.
			float x = 1 / (sumFps / countFpsCall);
			int aux = Mathf.RoundToInt(x);
			sumFps = 0;
			countFpsCall = 0;
			this.countTime = UPDATE_TIME;
			if (aux < 30) {
				this.fpsText.color = Color.red;
			} else {
				this.fpsText.color = Color.yellow;
			}
			this.fpsText.text = aux.ToString().ToString () + " FPS";
		}
	}
}
