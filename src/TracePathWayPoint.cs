/*
 * Keeps a registry of waypoints and, once all have registered, turns their direct links into a
 * next-hop table for routing zombies. Waypoints get sequential IDs from 0 as they register in
 * Awake. The first startTracePathsWP call builds a cost matrix, runs WarshallFloyd for shortest
 * costs, and records, for each origin and destination, the neighbour to walk to next. Query
 * methods then look up that next waypoint and return a target position near it at the zombie's
 * height. A single static instance is shared, and newTPWP replaces it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TracePathWayPoint
{

  private Dictionary<int,WayPointContext> WayPoints;

  private int[,] matrixPathsWP;

  /// <summary>
  /// Starts at -1 so the first registered waypoint gets ID 0; after n registrations it holds n - 1,
  /// which is why matrix sizes use IDGenerator + 1.
  /// </summary>
  private int IDGenerator = -1;

  private bool needStarted = true; 

  private TracePathWayPoint()
  {
     this.WayPoints = new Dictionary<int,WayPointContext>();
  }

  public static TracePathWayPoint TPWPInstance = null;

  public static void newTPWP()
  {

      if(TracePathWayPoint.TPWPInstance != null)
      {
        TracePathWayPoint.TPWPInstance.destroyActualInstance();
        TracePathWayPoint.TPWPInstance = null;
      }

     TracePathWayPoint.TPWPInstance = new TracePathWayPoint();

  }

  public int registerWPContext(WayPointContext WP)
  {
      this.IDGenerator++;
      this.WayPoints.Add(this.IDGenerator,WP);
      return this.IDGenerator;
  }

  public void startTracePathsWP()
  {

      // Every waypoint calls this from Start, but only the first call builds the tables. Since
      // Unity runs all scene Awake calls before any Start, every scene waypoint is registered by
      // then.
      if(this.needStarted)
      {
          this.needStarted = false;

          AdjacentMatrix matrixPathsWPInit = new AdjacentMatrix(this.IDGenerator + 1);
          for(int id = 0; id <= this.IDGenerator;id++)
          {
              WayPointContext wp = this.getWPContextByID(id);

              matrixPathsWPInit.insertDistanceToPossiblesPaths(id,wp.getPossiblesPathsID(),wp.getDistanceToPossiblesPaths());
          }

          float[,] matrixDistancesCost = WarshallFloydAlgorithm.WarshallFloyd(matrixPathsWPInit.getMatrix(),this.IDGenerator + 1);

          this.matrixPathsWP = this.generateMatrixPaths(matrixDistancesCost);

          matrixPathsWPInit.destroyActualInstance();

          matrixPathsWPInit = null;
      }

  }

  /// <summary>
  /// Builds the next-hop table from the shortest costs m. Cell [i,j] is i on the diagonal and j
  /// when j is a direct neighbour of i. Otherwise it is the first neighbour wp whose cost from i
  /// plus its shortest cost to j equals m[i,j]. Example: links 0→1 costing 3 and 1→2 costing 4 give
  /// m[0,2] = 7, and neighbour 1 satisfies 3 + 4 = 7, so cell [0,2] is 1. A cell with no matching
  /// neighbour keeps the int default of 0.
  /// </summary>
  private int[,] generateMatrixPaths(float[,] m)
  {
      int[,] matrix = new int[this.IDGenerator + 1, this.IDGenerator + 1];

      for(int i = 0; i < (this.IDGenerator + 1); i++)
      {

          for(int j = 0; j < (this.IDGenerator + 1); j++)
          {

                WayPointContext wpOrigin = this.getWPContextByID(i);
                int[] possiblesPaths = wpOrigin.getPossiblesPathsID();
                bool search = false;

                if(i == j)
                {
                    matrix[i,j] = i;
                }
                else
                {
                    // primeiro ramos mais adjacentes da wp
                    for(int pPath = 0; pPath < possiblesPaths.Length; pPath++)
                    {
                        if(possiblesPaths[pPath] == j)
                        {
                            matrix[i,j] = j;
                            search = true;
                            break;
                        }
                    }

                    if(!search)
                    {
                      // iterar sobre os ramos adjacentes da WayPoint
                      for(int pPath = 0; pPath < possiblesPaths.Length; pPath++)
                      {
                          int wp = possiblesPaths[pPath];
                            // verificar se o somatório entre custo da WP atual com o da wp adjacente é igual ao do custo do o valor de i para j, caso afirmativo
                            // armazenar a posição da matriz de paths
                          if(m[i,wp] + m[wp,j] == m[i,j])
                          {
                              matrix[i,j] = wp;
                              break;
                          }

                      }
                    }
                }
          }
      }

      return matrix;
  }


  private WayPointContext getWPContextByID(int ID)
  {
     return this.WayPoints[ID];
  }

  private Transform[] getPossiblePathsByID(int ID)
  {
     return this.WayPoints[ID].GetPossiblePaths();
  }

  /// <summary>
  /// A negative ID means the zombie or player is not on a known waypoint; the zombie then heads for
  /// the first linked waypoint of origin, or for the destination (else waypoint 0) when origin is unknown.
  /// </summary>
  private int getTargetFromOriginAndDestination(int origin,int destination)
  {
      if(origin < 0)
          return destination < 0 ? 0 : destination;

      if(destination < 0)
          return this.getWPContextByID(origin).getPossiblesPaths()[0].getID();

      return this.matrixPathsWP[origin,destination];
  }

  public Vector3 GetMedianTargetPlayerAndZombie(int IDWPZombie,int IDWPPlayer,Vector3 zombie)
  {

      int targetWP = this.getTargetFromOriginAndDestination(IDWPZombie,IDWPPlayer);

      return this.generateTargetFromWayPoint(this.getWPContextByID(targetWP),zombie,1);

  }

  public Vector3 GetTargetZombieMovement(int IDWPZombie,int IDWPPlayer,Vector3 zombie)
  {
      int targetWP = this.getTargetFromOriginAndDestination(IDWPZombie,IDWPPlayer);

      return this.generateTargetFromWayPoint(this.getWPContextByID(targetWP),zombie,1);

  }

  public Vector3 GetTargetZombieMovementWithoutVariation(int IDWPZombie,int IDWPPlayer,Vector3 zombie)
  {
      int targetWP = this.getTargetFromOriginAndDestination(IDWPZombie,IDWPPlayer);

      return this.generateTargetFromWayPoint(this.getWPContextByID(targetWP),zombie,0);

  }

  /// <summary>
  /// Offsets the waypoint's x and z by the same random amount, up to variationPosition, and takes y
  /// from the zombie. With variationPosition 1 and a draw of 0.4, a waypoint at (10, 0, 5) becomes
  /// (10.4, zombie.y, 5.4) when the sign is left positive.
  /// </summary>
  private Vector3 generateTargetFromWayPoint(WayPointContext wayPoint,Vector3 zombie, int doVariation)
  {

       float positionVariation = UnityEngine.Random.value * wayPoint.getVariationPosition();

       if(UnityEngine.Random.value <= 0.5f)
       {
         positionVariation = positionVariation * -1 * doVariation;
       }

       Vector3 targetPosition = new Vector3(wayPoint.transform.position.x + positionVariation, zombie.y, wayPoint.transform.position.z + positionVariation); 

       return targetPosition; 
      
  }

  public Vector3 getPosRandomWayPoint()
  {
      // IDs run contiguously from 0 to Count - 1, and Random.Range with int arguments excludes its
      // upper bound, so whenever any waypoint exists the random index is a registered key.
      int randomIndex = Random.Range(0,this.WayPoints.Count);
      Vector3 randomPositionWP = this.WayPoints[randomIndex].transform.position;

      return randomPositionWP;
  }

  public Vector3 getPosRandomWayPointLinked(int ID)
  {
      Transform[] possiblesPathsWP = this.getPossiblePathsByID(ID);
      int randomInPossiblesWP = Random.Range(0,possiblesPathsWP.Length);
      Vector3 randomPosLinkedWP = possiblesPathsWP[randomInPossiblesWP].position;

      return randomPosLinkedWP;
  }

  public void destroyActualInstance()
  {
     this.WayPoints.Clear();
     this.WayPoints = null;

     this.matrixPathsWP = null;
  }

}
