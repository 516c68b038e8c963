/*
 * Fades one material slot of a renderer toward hideColor when a collider with the configured tag
 * enters the trigger, and back to normalColor when it leaves. changeColorMaterial starts a fade
 * from the slot's current color, and Update lerps over timeToFade seconds.
 */
using UnityEngine;

public class GasStationHideTop : MonoBehaviour {

	public Renderer materialHide;
	public int indexMaterial;
	public Color normalColor;
	public Color hideColor;

	public string tagCollider;

	public float timeToFade = 1f;
	private bool isFade;
	private Color fromColor;
	private Color toColor;
	private float countTime;

	void Update() {
		if(isFade) {
			countTime += Time.deltaTime;
			// This is the fraction of the fade that has elapsed: 0.5 s into a 1 s fade gives 0.5.
			// On the final frame it is forced to 1, so the target color is reached exactly.
			float value = countTime / timeToFade;
			if (countTime >= timeToFade) {
				isFade = false;
				value = 1;
			}
			materialHide.materials[indexMaterial].color = Color.Lerp (fromColor, toColor, value);
		}
	}

	public void OnTriggerEnter(Collider other) {
		if (tagCollider == other.tag) {
			changeColorMaterial (hideColor);
		}
	}

	public void OnTriggerExit(Collider other) {
		if(tagCollider == other.tag) {
			changeColorMaterial (normalColor);
		}
	}          

	public void changeColorMaterial(Color toColor) {
		this.toColor = toColor;
		this.fromColor = materialHide.materials[indexMaterial].color;
		countTime = 0;
		isFade = true;
	}
}
