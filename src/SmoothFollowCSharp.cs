/*
 * Runs as a camera follower in LateUpdate. It eases its yaw and height toward the target's, places
 * itself distance behind the target along that eased yaw, and looks at the target. The static
 * reference holds the last instance to run Awake, and TimeBomb uses it to call vibrate. vibrate
 * starts a shake that adds an alternating-sign offset to all three Euler angles. The offset
 * shrinks from vibrateAngleIntensity to zero as timeVibrate reaches 1, so vibrateAlphaTime 2 gives
 * a shake of about half a second.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]

public class SmoothFollowCSharp : MonoBehaviour {
	public static SmoothFollowCSharp reference;

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	public float vibrateAngleIntensity = 1.5f;
	public float vibrateAlphaTime = 2;

	/// <summary>
	/// Flips sign every shake frame so the offset alternates direction.
	/// </summary>
	int invCof = 1;

	Transform myTransform;

	Vector3 lastEuler = Vector3.zero;

	bool isVibrate = false;
	float timeVibrate = 0;

	void Awake (){
		myTransform = transform;
		reference = this;
	}

	void LateUpdate (){
		if (!target)
			return;
		
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = myTransform.eulerAngles.y;
		var currentHeight = myTransform.position.y;

		// Damp the rotation around the y-axis
		if(rotationDamping > 0){
			// With rotationDamping at 0 or below, the camera keeps its current yaw.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		}

		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
	
		myTransform.position = target.position; 

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		myTransform.position -= currentRotation * Vector3.forward * distance;
		// Set the height of the camera
		myTransform.position = new Vector3(myTransform.position.x, currentHeight, myTransform.position.z);

		// Always look at the target
		myTransform.LookAt(target);

		if (isVibrate) {
			timeVibrate += vibrateAlphaTime * Time.deltaTime;
			invCof *= -1;

			if(timeVibrate > 1){
				// Restores the rotation that was saved when the shake began.
				myTransform.rotation = Quaternion.Euler(lastEuler);
								
				isVibrate = false;
				lastEuler = Vector3.zero;
			}else{
				float angle = Mathf.Lerp(vibrateAngleIntensity, 0, timeVibrate);
				// Multiplying by Time.timeScale keeps the shake still while the timeScale is 0.
				angle *= invCof * Time.timeScale;

				myTransform.rotation = Quaternion.Euler(myTransform.rotation.eulerAngles.x + angle, 
				                                        myTransform.rotation.eulerAngles.y + angle, 
				                                        myTransform.rotation.eulerAngles.z + angle);
			}
		}
	}

	public void vibrate () {
		if (target == null) {
			return;
		}

		timeVibrate = 0;
		isVibrate = true;

		// Only the first call of a shake saves the rotation; overlapping calls just restart the
		// timer.
		if (lastEuler == Vector3.zero) {
			lastEuler = myTransform.rotation.eulerAngles;
		}
	}
}
