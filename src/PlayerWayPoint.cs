/*
 * Remembers the ID of the last waypoint trigger the player entered, read from the WayPointContext
 * on the trigger's parent; -1 until one is entered.
 */
using UnityEngine;

public class PlayerWayPoint : MonoBehaviour {

	public static PlayerWayPoint PlayerWaypointReference;
	private int lastWayPoint = -1;
	
	// Use this for initialization
	void Start () {
		PlayerWaypointReference = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider hit) {
		if (hit.tag.Equals("WayPoint")) {
			WayPointContext wpc = hit.transform.parent.gameObject.GetComponent<WayPointContext> ();
			
			lastWayPoint = wpc.getID ();
		}

	}

	public int getLastWayPoint () {
		return lastWayPoint;
	}
}
