/*
 * Counts timeToDropItem down each frame, then drops one item at this position and removes only
 * this component.
 */
using UnityEngine;

public class SurpriseGenerateItem : MonoBehaviour 
{
	public float timeToDropItem;

	// Update is called once per frame
	void Update () 
	{
		if (timeToDropItem < 0f) 
		{

			SpawnController.reference.dropItem(1f, this.transform.position, 0);
			Destroy(this);
		}
		else
		{
			timeToDropItem = timeToDropItem - Time.deltaTime;
		}
	}
}
