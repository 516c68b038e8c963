/*
 * Describes one waypoint. In Awake it registers with the shared TracePathWayPoint, creating that
 * instance if needed, resolves its linked Transforms to WayPointContext components and stores the
 * distance to each. In Start it asks the tracer to build the path tables.
 */
using UnityEngine;


public class WayPointContext : MonoBehaviour
{
  public Transform[] possiblePaths;
  /// <summary>
  /// Kept in the same order as possiblePaths, so index i here and in distanceToPossiblesPaths
  /// refers to the same link.
  /// </summary>
  private WayPointContext[] possiblesPaths;

  private float[] distanceToPossiblesPaths;
  public float variationPosition = 1;

  private int ID = -1;

  void Awake()
  {

        if(TracePathWayPoint.TPWPInstance == null)
            TracePathWayPoint.newTPWP();

        this.ID = TracePathWayPoint.TPWPInstance.registerWPContext(this);

        this.convertTransformToWaypointContext();

        this.generateDistanceMapToPossiblesPaths();
  }

  void Start ()
  {

       TracePathWayPoint.TPWPInstance.startTracePathsWP();

  }


  void Update ()
  {

  }

  public int  getID()
  {
      return this.ID;
  }

  public Transform[] GetPossiblePaths()
  {
      return this.possiblePaths;
  }

  public float getVariationPosition()
  {
      return this.variationPosition;
  }

  public WayPointContext[] getPossiblesPaths()
  {
        return this.possiblesPaths;
  }

  public int[] getPossiblesPathsID()
  {
      // Reads the neighbours' IDs, which are only valid after their Awake has run; a new array is
      // built on every call.
      int[] possiblesPathsID = new int[this.possiblesPaths.Length];

      for(int id = 0; id < this.possiblesPaths.Length;id++)
      {
          possiblesPathsID[id] = this.possiblesPaths[id].getID();
      }

      return possiblesPathsID;
  }

  public float[] getDistanceToPossiblesPaths()
  {
    return this.distanceToPossiblesPaths;
  }

  private void  convertTransformToWaypointContext()
  {

    this.possiblesPaths = new WayPointContext[this.possiblePaths.Length];

    for(int id = 0; id < this.possiblePaths.Length;id++)
    {
       this.possiblesPaths[id] = this.possiblePaths[id].GetComponent<WayPointContext>();
    }

  }

  private void generateDistanceMapToPossiblesPaths()
  {

    this.distanceToPossiblesPaths = new float[this.possiblePaths.Length];

    for(int id = 0; id < this.possiblePaths.Length;id++)
    {
       // The distance over x and z is truncated to a whole number (3.7 becomes 3), so the costs
       // summed in WarshallFloyd stay whole numbers that the == test in TracePathWayPoint compares
       // exactly.
       this.distanceToPossiblesPaths[id] = (int) UtilsClass.euclidianDistance(this.transform.position.x,this.possiblePaths[id].position.x,this.transform.position.z,this.possiblePaths[id].position.z);
    }

  }

}
