/*
 * Draws a line whose end point follows a 50-unit raycast along the object's forward axis. The line
 * is shown only while the static enable flag, shared by every instance, is set.
 */
using UnityEngine;

public class LaserCollisionDetection : MonoBehaviour {

    public Vector3 initialFinalPosition;

    private LineRenderer renderLine;
    private Vector3 currentFinalPosition;
    public static bool enable = false;

    // Use this for initialization
    void Start () {
        this.renderLine = this.gameObject.GetComponent<LineRenderer>();
        currentFinalPosition = new Vector3(0,0,0);
    }
	
	// Update is called once per frame
	void Update () {

        this.renderLine.enabled = enable;

        if(enable)
        {

              RaycastHit hit;
              if(Physics.Raycast(this.transform.position,this.transform.forward,out hit,50.0f))
              {
                // On a hit, point 1 becomes (0, 0, hit.distance); on a miss it falls back to
                // initialFinalPosition.
                currentFinalPosition.z = hit.distance;
                this.renderLine.SetPosition(1,currentFinalPosition);

              }
              else
              {
                this.renderLine.SetPosition(1,this.initialFinalPosition);
              }

        }

    }

}
