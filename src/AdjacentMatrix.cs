/*
 * Builds an n-by-n cost matrix for waypoint distances. The diagonal is 0, every other cell starts
 * at int.MaxValue to mean "no direct link", and each waypoint's row is then filled with the
 * distances of its direct links.
 */
using UnityEngine;

public class AdjacentMatrix
{

    private float[,] matrix;

    private int inf = int.MaxValue;

    public AdjacentMatrix(int n)
    {

        this.matrix = new float[n,n];

            for(int i = 0; i < n; i++)
            {
              for(int j = 0; j < n; j++)
              {
                  if(i == j)
                  {
                    matrix[i,j] = 0;
                  }
                  else
                  {
                    matrix[i,j] = inf;
                  }

              }

            }

    }

    public void insertDistanceToPossiblesPaths(int WPID,int[] possiblesPathsID,float[] distancePossiblesPaths)
    {

        for(int i = 0; i < possiblesPathsID.Length; i++)
        {

            // possiblesPathsID and distancePossiblesPaths are read as parallel arrays: entry i of
            // one pairs with entry i of the other.
            matrix[WPID,possiblesPathsID[i]] = distancePossiblesPaths[i];

        }
    }


    public float[,] getMatrix()
    {
        return this.matrix;
    }


    public void destroyActualInstance()
    {
        matrix = null;
    }

}
