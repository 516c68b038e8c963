/*
 * Keeps this object on the player's X and Z each frame, keeping its own height, and turns a path
 * indicator around a center point so it faces the current waypoint in a linked chain. Trigger
 * contacts tagged GAPSNext or GAPSLast, or calls to nextWP, lastWP or updateTargetWP, change the
 * target. Each change goes through setAngle, which starts a blend lasting timeSlerp seconds from
 * the previous target angle to the new one. Update resets the indicator to its stored local pose
 * before each rotation, so one frame's rotation never builds on the last.
 */
using UnityEngine;

public class GAPSManager : MonoBehaviour
{

    public GameObject pathIndicator;
    public Transform centerIndicator;

    public GAPSWayPoint firstWayPoint;

    public float distanceCenter = 1f;
    public float timeSlerp = 2f;

    private Vector3 originalPosition;
    private Quaternion originalRotation;

    private byte indexer;

    private Vector3 currentPosition;

    private GAPSWayPoint actuaWayPoint;

    private float fromRotate, toRotate;
    private float countTime;

    void Start()
    {
        // Pushes the indicator distanceCenter units along its forward direction once; the
        // resulting local pose is what Update restores every frame.
        pathIndicator.transform.localPosition = pathIndicator.transform.localPosition + pathIndicator.transform.forward * distanceCenter;
        originalPosition = pathIndicator.transform.localPosition;
        originalRotation = pathIndicator.transform.localRotation;

        // Y comes from this object's own scene position; only X and Z follow the player.
        currentPosition = transform.position;
        currentPosition.x = PlayerPrincipalReference.PlayerTransformReference.position.x;
        currentPosition.z = PlayerPrincipalReference.PlayerTransformReference.position.z;

        transform.position = currentPosition;

        actuaWayPoint = firstWayPoint;

        // fromRotate equals toRotate and countTime starts at timeSlerp, so the first frames show
        // the target angle with no blend.
        fromRotate = UtilsClass.getAngleXZ(transform.position, actuaWayPoint.getPoint());
        toRotate = fromRotate;
        countTime = timeSlerp;
    }

    void Update()
    {
        currentPosition.x = PlayerPrincipalReference.PlayerTransformReference.position.x;
        currentPosition.z = PlayerPrincipalReference.PlayerTransformReference.position.z;

        transform.position = currentPosition;

        // countTime is capped at timeSlerp so the lerp fraction stays at most 1. Example:
        // timeSlerp 2, one second after setAngle gives 0.5, halfway along the shorter arc between
        // the two angles.
        countTime += Time.deltaTime;
        if (countTime > timeSlerp)
        {
            countTime = timeSlerp;
        }

        if (actuaWayPoint != null)
        {
            // Restoring the stored pose first makes RotateAround an absolute angle rather than an
            // added one.
            pathIndicator.transform.localPosition = originalPosition;
            pathIndicator.transform.localRotation = originalRotation;
            // toRotate is recomputed from the current position each frame, so the target end of
            // the blend follows the player while fromRotate stays fixed until the next setAngle.
            toRotate = UtilsClass.getAngleXZ(transform.position, actuaWayPoint.getPoint());
            pathIndicator.transform.RotateAround(centerIndicator.position, Vector3.up, Mathf.LerpAngle(fromRotate, toRotate, (countTime / timeSlerp)));
        }
    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "GAPSNext")
        {
            nextWP();
        }
        else if (hit.tag == "GAPSLast")
        {
            lastWP();
        }
    }

    /// <summary>
    /// The new blend starts from the old target, not from the angle shown at that moment.
    /// </summary>
    private void setAngle(float angle)
    {
        fromRotate = toRotate;
        toRotate = angle;
        countTime = 0;
    }

    /// <summary>
    /// The waypoint being left switches to its "last" triggers and the new one to its "next"
    /// triggers.
    /// </summary>
    public void nextWP()
    {
        actuaWayPoint.activateLastTrigger();
        actuaWayPoint = actuaWayPoint.getNextWaypoint();
        actuaWayPoint.activateNextTrigger();

        setAngle(UtilsClass.getAngleXZ(transform.position, actuaWayPoint.getPoint()));
    }

    /// <summary>
    /// Only the new waypoint's triggers change; the waypoint being left keeps its triggers as they
    /// were.
    /// </summary>
    public void lastWP()
    {
        actuaWayPoint = actuaWayPoint.getLastWaypoint();
        actuaWayPoint.activateNextTrigger();

        setAngle(UtilsClass.getAngleXZ(transform.position, actuaWayPoint.getPoint()));
    }

    /// <summary>
    /// Changes the target without touching any waypoint triggers.
    /// </summary>
    public void updateTargetWP(GAPSWayPoint wp)
    {
        actuaWayPoint = wp;
        setAngle(UtilsClass.getAngleXZ(transform.position, actuaWayPoint.getPoint()));
    }

    public GAPSWayPoint getActualWayPoint()
    {
        return actuaWayPoint;
    }
}
