/*
 * Fades a renderer's alpha linearly to zero over duration seconds, then destroys the object. With
 * 7 s and 3.5 s left, alpha is half the original.
 */
using UnityEngine;

public class FadeOutAlpha : MonoBehaviour
{
	public Renderer objRender;
	public float duration = 7;
	
	private Color actualColorObject;
	private Color originalColorObject;
	private float actualTime;

	void Start ()
	{
		originalColorObject = objRender.material.color;
		actualColorObject = originalColorObject;
		actualTime = duration;
	}

	void Update ()
	{
      
		actualColorObject = originalColorObject;
		actualColorObject.a *= (actualTime/duration);
		objRender.material.color = actualColorObject;

		actualTime -= Time.deltaTime;

		if(actualTime<=0) {
			DestroyImmediate(gameObject);
		}
	}
}
