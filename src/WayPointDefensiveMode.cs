/*
 * Hands out target points for defensive mode. Path IDs cycle through blockPaths in order, each
 * target is that block point plus a small random offset, and configFrontier turns collision
 * between a given collider and the frontier's collider off or on.
 */
using UnityEngine;

public class WayPointDefensiveMode : MonoBehaviour {

	public static WayPointDefensiveMode reference;

	public Transform[] blockPaths;
	public Transform acessPoint;
	public GameObject frontier;

	private Vector3 randomizeVector;
	private int counter = -1;

	// Use this for initialization
	void Awake () {
		reference = this;
	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public int getIDPath()
	{
		return this.randomizeIDBlockPath();
	}
	public Vector3 getTargetPath(int id)
	{
		return this.blockPaths[id].transform.position + getRandomizeVector();
	}
	public Vector3 getAcessPoint(int id)
	{
		return this.acessPoint.transform.position;
	}
	public void configFrontier(Collider obj, bool ignore)
	{
		Collider colliderFrontier = this.frontier.GetComponent<Collider>();

		Physics.IgnoreCollision(obj,colliderFrontier, ignore);
	}
	private int randomizeIDBlockPath()
	{
		// Successive calls step through the indices in order: with three block paths they return
		// 0, 1, 2, 0, 1.
		this.counter++;
		if(this.counter < this.blockPaths.Length)
			return this.counter;
		else
			this.counter = 0;

		return this.counter;	

	}
	private Vector3 getRandomizeVector()
	{

		int sinalX = 1;
		if(Random.value < 0.5f)
		{
			sinalX = -1;
		}

		// The same offset, between -0.1 and 0.1, is applied to both x and z, so targets spread
		// along one diagonal.
		float variationX = Random.value * 0.1f * sinalX;

		this.randomizeVector.x = variationX;
		this.randomizeVector.y = 0;
		this.randomizeVector.z = variationX;
		return this.randomizeVector;
	}
}
