/*
 * Takes the object away from SmoothFollowCSharp for a while and moves it toward a target
 * transform. Update moves it from the start point toward the target, holds it there for timeStay
 * seconds, then either glides back along the same path or stops at once. In both cases control
 * goes back to SmoothFollowCSharp on the player. Height stays at the start y throughout.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour {

	public static FollowTarget instance;

	public float timeStay = 5;
	public float dampVelocity = 1;
	public bool  smoothReturn = true;

	private bool isFollow = false;

	private Vector3 target;
	private Transform targetUpdate;
	private bool updateTarget = false;
	private bool localReturn = false;

	private float amountStep = 0;
	private float totDamp = 0;

	private float currTime = 0;	

	private Vector3 from;

	/// <summary>
	/// Inspector values captured in Start. The one-argument follow restores them and so undoes
	/// overrides from the four-argument overload; it needs Start to have run first.
	/// </summary>
	private float originalTimeStay;
	private float originalDampVelocity;
	private bool  originalSmoothReturn;

	// Use this for initialization
	void Awake(){
		instance = this;

	}

	void Start () {

		originalTimeStay = timeStay;
		originalDampVelocity = dampVelocity;
		originalSmoothReturn = smoothReturn;
	}
	
	// Update is called once per frame
	void Update () {
	

		if(isFollow){

			if(updateTarget){
				target = targetUpdate.position;
			}

			if(totDamp < 1){

				// totDamp reaches 1 after 1/dampVelocity seconds, so a dampVelocity of 0.5 takes
				// about 2 seconds; Vector3.Lerp clamps any overshoot past 1.
				amountStep = dampVelocity * Time.deltaTime;
				totDamp += amountStep;

				transform.position = Vector3.Lerp(from, target, totDamp);

				iNeedMyYpostion();

			}else{
				transform.position = target;

				iNeedMyYpostion();

				// localReturn marks the return leg, which ends as soon as the object arrives.
				if(localReturn){
					stayReturn();
				}else{

					currTime += Time.deltaTime;

					if(currTime >= timeStay){

						if(smoothReturn){
							followReturn();
						}else{
							stayReturn();
						}
					}
				}

				
			}



		}//FIM IF ISFOLLOW
	}

	/**
	 * This method control the Y position
	 **/
	private void iNeedMyYpostion(){
		
		transform.position = new Vector3(transform.position.x, from.y ,transform.position.z);
	}

	private void stayReturn(){

		SmoothFollowCSharp.reference.target = PlayerPrincipalReference.PlayerTransformReference;

		isFollow = false;

		amountStep = 0;
		totDamp = 0;
		currTime = 0;

		localReturn = false;

	}

	private void followReturn(){
				
		// bind below resets from to the current position, so the return moves from the target back
		// to the original start.
		target = from;		
		updateTarget = false;
		localReturn = true;

		bind();

	}

	public void follow(Transform target){
		
		timeStay = originalTimeStay;
		dampVelocity = originalDampVelocity;
		smoothReturn = originalSmoothReturn;

		this.target = target.position;		
		targetUpdate = target;

		updateTarget = true;
		localReturn = false;

		bind();

		SmoothFollowCSharp.reference.target = null;

	}		

	public void follow(Transform target, float timeStay, float dampVelocity, bool smoothReturn){

		this.timeStay = timeStay;
		this.dampVelocity = dampVelocity;
		this.smoothReturn = smoothReturn;

		targetUpdate = target;
		
		updateTarget = true;
		localReturn = false;

		bind();

		SmoothFollowCSharp.reference.target = null;

	}

	private void bind(){

		from = transform.position;

		amountStep = 0;
		totDamp = 0;

		currTime = 0;	

		isFollow = true;

	}

	public bool getIsFollow(){
		return isFollow;
	}
}
