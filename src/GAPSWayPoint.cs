/*
 * One node in a doubly linked chain of waypoints that GAPSManager walks, holding a target point
 * and two groups of trigger objects. The activate methods switch one group on and the other off,
 * and Start picks the group from isNext.
 */
using UnityEngine;

public class GAPSWayPoint : MonoBehaviour
{
    public GAPSWayPoint last;
    public GAPSWayPoint next;

    public GameObject[] nextTrigger;
    public GameObject[] lastTrigger;

    public Transform point;

    public bool isNext = true;

    void Start()
    {
        if (isNext)
        {
            activateNextTrigger();
        }
        else
        {
            activateLastTrigger();
        }
    }

    /// <summary>
    /// Acts only when both arrays are non-null; if either is null, nothing changes, unlike
    /// activateNextTrigger, which handles each array on its own.
    /// </summary>
    public void activateLastTrigger()
    {
        if (nextTrigger != null && lastTrigger != null)
        {
            for (int i = 0; i < nextTrigger.Length; i++)
            {
                nextTrigger[i].SetActive(false);
            }

            for (int i = 0; i < lastTrigger.Length; i++)
            {
                lastTrigger[i].SetActive(true);
            }
        }
    }

    public void activateNextTrigger()
    {
        if (nextTrigger != null)
        {
            for (int i = 0; i < nextTrigger.Length; i++)
            {
                nextTrigger[i].SetActive(true);
            }
        }

        if (lastTrigger != null)
        {
            for (int i = 0; i < lastTrigger.Length; i++)
            {
                lastTrigger[i].SetActive(false);
            }
        }
    }

    public GAPSWayPoint getNextWaypoint()
    {
        return next;
    }

    public GAPSWayPoint getLastWaypoint()
    {
        return last;
    }

    /// <summary>
    /// World position of the point transform, which GAPSManager uses to compute its heading angle.
    /// </summary>
    public Vector3 getPoint()
    {
        return point.position;
    }
}
