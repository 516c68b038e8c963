using UnityEngine;

/*

    procedure FloydWarshall ()
    for k := 1 to n
        for i := 1 to n
           for j := 1 to n
               path[i][j] = min ( path[i][j], path[i][k]+path[k][j] );
 
           end for
        end for
    end for
    end procedure

*/

public static class WarshallFloydAlgorithm
{

    /// <summary>
    /// Standard Floyd-Warshall in O(n^3); modifies m in place and returns the same array.
    /// </summary>
    public static float[,] WarshallFloyd(float[,] m, int n)
    {

          float[,] matrix = m;

          for(int k = 0; k < n;k++)
          {
              for(int i = 0; i < n; i++)
              {
                 for(int j = 0; j < n; j++)
                 {
                     // Unreachable entries are int.MaxValue as float; adding two of them stays
                     // finite in float, so min still keeps the smaller real distance.
                     matrix[i,j] = min(matrix[i,j],matrix[i,k] + matrix[k,j]);
                 }
              }
          }

          return matrix;

    }


    private static float min(float v1, float v2)
    {
            if(v1 <= v2)
                return v1;
            else
                return v2;
    }




}
