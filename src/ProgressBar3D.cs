/*
 * Keeps a progress bar facing the camera and shrinks its bar mesh along x by the clamped alpha set
 * through setAlpha, moving the mesh so that one end stays fixed.
 */
using UnityEngine;

public class ProgressBar3D : MonoBehaviour {
	public Transform gameCamera;
	public MeshRenderer meshBar;

	private Vector3 originalScale;
	private Vector3 originalSize;
	private Vector3 originalPos;

	private Vector3 newScale;
	private Vector3 newPos;
	// Use this for initialization
	void Start () {
		originalPos = meshBar.transform.position;
		originalScale = meshBar.transform.localScale;
		originalSize = meshBar.bounds.size;
		newPos = meshBar.transform.position;
		newScale = meshBar.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		transform.up = gameCamera.forward * -1;

		if(hasChange){
			hasChange = true;
			newScale.x = originalScale.x * getAlpha();
			meshBar.transform.localScale = newScale;
			// Half the lost width is shifted off: if the bar measured 2 units at start and 1 now,
			// it moves 0.5 toward negative x, which keeps its left end in place.
			float subvalue = (originalSize.x- meshBar.bounds.size.x)/2;
			newPos.x = originalPos.x - subvalue;
			meshBar.transform.position = newPos;
		}
	}

	//0 == 0% - 1 = 100%
	private float alpha = 1;
	private bool hasChange = true;
	public float getAlpha(){
		return alpha;
	}
	/// <summary>
	/// Clamped to the range 0 to 1: 1.4 becomes 1 and -0.2 becomes 0.
	/// </summary>
	public void setAlpha(float alpha){
		if(alpha > 1){
			this.alpha = 1;
		}else if(alpha < 0){
			this.alpha = 0;
		}else{
			this.alpha = alpha;
		}
		hasChange = true;
	}
}
