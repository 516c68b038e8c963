/*
 * Fades alpha the same way as FadeOutAlpha, but across several renderers and starting from the
 * inspector colour rather than a material's. The object is destroyed when the time runs out.
 */
using UnityEngine;

public class FadeOutAlphaMultiplesObjects : MonoBehaviour
{
	public Renderer[] objRender;
	public float duration = 7;
	public Color originalColor;
	
	private Color actualColorObject;
	private Color originalColorObject;
	private float actualTime;

	void Start ()
	{
		originalColorObject = originalColor;
		actualColorObject = originalColorObject;
		actualTime = duration;
	}

	void Update ()
	{
		// Starts from the original colour every frame so the fade factor does not compound.
		actualColorObject = originalColorObject;
		actualColorObject.a *= (actualTime/duration);
		changeColorObjects(actualColorObject);

		actualTime -= Time.deltaTime;

		if(actualTime<=0) {
			DestroyImmediate(gameObject);
		}
	}
	
	private void changeColorObjects (Color c) 
	{
		for(int i=0; i<objRender.Length; i++) {
			objRender[i].material.color = c;
		}
	}
}
