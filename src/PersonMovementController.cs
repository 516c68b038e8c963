/*
 * Moves the player from an on-screen analog stick, or from W, A, S and D in the editor, and
 * forwards each frame's result to a movement listener picked by type name. Update reads input,
 * turns the stick offset into an angle and a power of at most 1 and stores them with updatePerson;
 * FixedUpdate then consumes that request and moves the rigidbody in the physics step. The shot
 * controller works alongside it: it passes aim state through setShotActivity and
 * setShotAuxTransform, and the two controllers hand off touches by finger ID so one finger drives
 * only one control.
 */
using UnityEngine;
using System.Reflection;

public class PersonMovementController : MonoBehaviour
{
		public GUIText debug;
		public GUITexture analogico;
		public GUITexture analogicoArea;
		public string movementListener;
		public CharacterController person;
		public float gravidade;
		public float velocidadeMovimento;
		public float rotacao;
		public float velocidadeMovimentoAtirando;
		public float sizeAnalogicoPercent = 0.1f;
		public float areaMoveAnalogico = 1;
		
		//converção entre unity3d e gui
		private Vector3 initialPositionAnalogico;
		private Vector3 currentPositionAnalogico;
		private float areaAnalogico;
		/// <summary>
		/// Finger that owns the stick; only meaningful while existsFingerId is true.
		/// </summary>
		private int fingerId;
		private bool existsFingerId;

		/// <summary>
		/// Static switch; when false, checkTouchs releases the stick on its next run.
		/// </summary>
		public static bool enableTouch = true;
		
		private IPersonMovementListener listener;
		
		private bool shotActive;
		private float shotAngle;

		private Rigidbody myRigidBody;

		private Transform auxTrans;
		private bool runInternalUpdatePerson;
		private float internalPower;
		private float internalAngle;

		private Transform auxTransformShot;
		private bool runRotationAuxTransformShot;

		public Transform myTransform;
		public Transform raycastSystemCollision;
		public LayerMask collisionMask;
		public float distanceCollision = 0.3f;
		public string tagCollisionBlock = "RoadBlock";
		private Transform analogTransform;
		/// <summary>
		/// Fixed time of the previous physics step, or -1 before the first one.
		/// </summary>
		private float lastFixedUpdate = -1;
		
		void Awake ()
		{
				PlayerPrincipalReference.personMovementControllerReference = this;
				myTransform = this.transform;
		}

		void Start ()
		{
				// A blank name gives the no-op listener; otherwise the name must be a full type
				// name in this assembly that implements IPersonMovementListener and has a
				// parameterless constructor.
				string aux = movementListener.Trim ();

				if (aux.Equals (string.Empty)) {
						this.listener = new NullablePersonMovement ();
				} else {
						Assembly assembly = Assembly.GetExecutingAssembly ();
						object obj = assembly.CreateInstance (aux);
						this.listener = (IPersonMovementListener)obj;

						this.listener.initialize (this);
				}
				
				// The stick is a square whose side is sizeAnalogicoPercent of screen width; on a
				// 1000-pixel-wide screen with 0.1 it is 100 pixels, and with areaMoveAnalogico 1
				// the stick can travel 100 pixels from rest.
				Rect r = new Rect (0.0f, 0.0f, Screen.width * sizeAnalogicoPercent, Screen.width * sizeAnalogicoPercent);
				analogico.pixelInset = r;
				
				
				areaAnalogico = analogico.pixelInset.width * areaMoveAnalogico;
				
				//desenhando analogicoArea...
				
				Vector3 v = new Vector3 (Screen.width * 0.05f, Screen.height * 0.05f, 1.0f);
				// Rest position of the stick: 5% of the screen in from the lower-left, moved in by
				// the travel radius so the background fits; with the numbers above x is 50 + 100 =
				// 150.
				v.x += areaAnalogico;
				v.y += areaAnalogico;
				
				// The background is the stick plus the radius on each side and starts one radius
				// before the stick, so the stick sits centred in it (50 to 350 horizontally in the
				// example).
				Rect r2 = new Rect (0.0f, 0.0f, analogico.pixelInset.width + areaAnalogico * 2, analogico.pixelInset.height + areaAnalogico * 2);
				analogicoArea.pixelInset = r2;
				
				
				Vector3 v2 = new Vector3 (0, 0, 0);
				v2.x = v.x - areaAnalogico;
				v2.y = v.y - areaAnalogico;
				
				analogicoArea.transform.position = UtilsClass.convertPixelsToTransform (v2);
				
				//transformação inicial para converção de pixels para transform...
				analogTransform = analogico.transform;
				analogTransform.position = UtilsClass.convertPixelsToTransform (v, 1f);
				
				initialPositionAnalogico = v;
				currentPositionAnalogico = v;
				// auxTrans is the stick's own transform; internalUpdatePerson uses its rotation as
				// scratch space for the move direction.
				auxTrans = analogTransform;

				myRigidBody = gameObject.GetComponent<Rigidbody> ();
		}
		
		void Update ()
		{
		// While paused the listener still gets a zero move each frame so it can stop clips.
		if (SceneController.instance.isPaused ()) {
			listener.onMove (0, 0, 0);
			return;
						
		}
		
		// Grabbed players do not move; the grab branch also holds while canReturnNormal reports the
		// push-back still running.
		if (PushedButton.referenceButton.isGrabPlayer () || listener.canReturnNormal ()) {
			listener.onGrabbed (PushedButton.referenceButton.getZombieGrabbed ());
		} else {
						

						bool desktop = false;

						// Editor-only keys move at full power in fixed directions, with W taking
						// priority over S, D and A when several are held.
						if (Application.isEditor) {

						if (Input.GetKey (KeyCode.W)) {
								updatePerson (1, 0);
								listener.onMove (1, 0, shotAngle);
								desktop = true;
						} else if (Input.GetKey (KeyCode.S)) {
								updatePerson (1, 180);
								listener.onMove (1, 180, shotAngle);
								desktop = true;
						} else if (Input.GetKey (KeyCode.D)) {		
								updatePerson (1, 90);
								listener.onMove (1, 90, shotAngle);
								desktop = true;
						} else if (Input.GetKey (KeyCode.A)) {
								updatePerson (1, 270);
								listener.onMove (1, 270, shotAngle);
								desktop = true;
						}


						}

						// A held key blocks picking up a new touch, but a finger already on the
						// stick keeps being tracked.
						if (existsFingerId) {
								checkTouchs ();
						} else if (!desktop) {
								getFingerId ();
						}
			
				}
		}
		
		private void getFingerId ()
		{
				for (int i=0; i<Input.touchCount; i++) {
						
						// Only a touch that begins inside the background claims the stick; if the
						// shot controller already owns that finger it is told to drop it.
						if (Input.touches [i].phase == TouchPhase.Began && analogicoArea.HitTest (Input.touches [i].position)) {
								fingerId = Input.touches [i].fingerId;
								existsFingerId = true;
								if (PlayerPrincipalReference.shotControllerReference.getFingerID () == fingerId) {
										PlayerPrincipalReference.shotControllerReference.cancelThisTouch ();
								}
								break;
						}
								
				}

				// Runs every frame while the stick is unclaimed, including the frame a finger
				// claims it, so the player idles until checkTouchs takes over.
				listener.onStationary ();
		}
		
		private void checkTouchs ()
		{
				// Cleared first and set again only if the owning finger is still down, so lifting
				// it, or enableTouch being false, returns the stick to rest below.
				existsFingerId = false;
				for (int i=0; i<Input.touchCount; i++) {
						
						if (!enableTouch) {
								break;
						}
						
						if (Input.touches [i].fingerId == fingerId) {
								
								
								Vector3 touch = new Vector3 (Input.touches [i].position.x, Input.touches [i].position.y , 0);
								// The stick position is its lower-left corner, so the touch is
								// shifted by half the stick size to compare like with like.
								touch.x -= analogico.pixelInset.width / 2;
								touch.y -= analogico.pixelInset.height / 2;

				
								checkAreaAnalogico (touch);
								
								
								
								float angle = UtilsClass.getAngle (initialPositionAnalogico, currentPositionAnalogico);
								// Power is the offset divided by the radius, at most 1 after
								// clamping; a 50-pixel offset with a 100-pixel radius gives 0.5.
								float power = Vector3.Distance (initialPositionAnalogico, currentPositionAnalogico) / areaAnalogico;
								
								updatePerson (power, angle);
								listener.onMove (power, angle, shotAngle);
								
								
								
								existsFingerId = true;
								
								
						}
								
				}
				
				if (!existsFingerId) {
						
						analogTransform.position = UtilsClass.convertPixelsToTransform (initialPositionAnalogico, 1f);
						currentPositionAnalogico = initialPositionAnalogico;
						
						
				}
		}
		
		private void checkAreaAnalogico (Vector3 touch)
		{
				// Beyond the radius the stick is pinned to the circle edge in the touch's
				// direction. x uses sine and y cosine, so angle 0 points up the screen and 90 to
				// the right, matching the W and D keys.
				if (Vector3.Distance (initialPositionAnalogico, touch) > areaAnalogico) {
						
						float angle = UtilsClass.getAngle (initialPositionAnalogico, touch);
						
						currentPositionAnalogico.x = initialPositionAnalogico.x + areaAnalogico * Mathf.Sin (angle * Mathf.Deg2Rad);
						currentPositionAnalogico.y = initialPositionAnalogico.y + areaAnalogico * Mathf.Cos (angle * Mathf.Deg2Rad);
						
						analogTransform.position = UtilsClass.convertPixelsToTransform (currentPositionAnalogico, 1f);
						
				} else {
						currentPositionAnalogico = touch;
						analogTransform.position = UtilsClass.convertPixelsToTransform (currentPositionAnalogico, 1f);
				}
				
		}

		private void internalUpdatePerson ()
		{
				// The request is consumed even when canMove is false, so a blocked step is dropped
				// rather than replayed.
				runInternalUpdatePerson = false;

				if (listener.canMove ()) {
						// Builds a rotation of internalAngle degrees about the player's up axis.
						auxTrans.rotation = Quaternion.identity;
						auxTrans.Rotate (myTransform.up * internalAngle);

						float velocidade = velocidadeMovimento * SceneController.instance.stats.getEffectiveCoeficientVelocity ();

						// While shooting, the player keeps the facing set by the shot controller
						// and moves at the fixed shooting speed, without the stats coefficient.
						if (!shotActive) {
								myTransform.rotation = auxTrans.rotation;
						} else {
								velocidade = velocidadeMovimentoAtirando;
						}
			
						RaycastHit info;
						int multiplicator = 1;
						// Only a hit tagged tagCollisionBlock within distanceCollision stops the
						// step; other hits on the mask still allow it.
						if (Physics.Raycast(raycastSystemCollision.position, auxTrans.forward, out info,distanceCollision,collisionMask)) {
								multiplicator = info.transform.tag == tagCollisionBlock?0:1;
						}

			// Distance uses the gap since the previous physics step, or fixedDeltaTime on the
			// first; speed 5 with a 0.02 s step moves 0.1 units.
			float timeVelocity = lastFixedUpdate < 0 ? Time.fixedDeltaTime : Time.fixedTime - lastFixedUpdate;
						myRigidBody.MovePosition (myRigidBody.position + auxTrans.forward * (velocidade * timeVelocity) * multiplicator);
				}

		}

		void FixedUpdate() {
			// Movement runs first, so a pending shot rotation applied after it sets the final
			// facing for this step.
			if (runInternalUpdatePerson) {
		  		internalUpdatePerson ();
			}

			if (runRotationAuxTransformShot) {
				runRotationAuxTransformShot = false;
				myTransform.rotation = auxTransformShot.rotation;
				// The transform is used once and the reference dropped.
				auxTransformShot = null;
			}

			lastFixedUpdate = Time.fixedTime;
		}

		private void updatePerson (float power, float angle)
		{
				internalPower = power;
				internalAngle = angle;
				// Only the latest request before the next physics step is applied.
				runInternalUpdatePerson = true;
		}

		public void setShotActivity (bool touch, float angle)
		{
				shotActive = touch;
				shotAngle = angle;
		}

		public int getFingerID ()
		{
				// -1 means no finger owns the stick.
				if (existsFingerId) {
						return fingerId;
				} else {
						return -1;
				}
		}

		public void cancelThisTouch ()
		{
				// Lets the shot controller take a finger back: the stick returns to rest and the
				// next frame looks for a new touch.
				existsFingerId = false;
				analogTransform.position = UtilsClass.convertPixelsToTransform (initialPositionAnalogico, 1f);
				currentPositionAnalogico = initialPositionAnalogico;
		}

		public void setShotAuxTransform (Transform trans)
		{
				auxTransformShot = trans;
				runRotationAuxTransformShot = true;
		}

		public IPersonMovementListener getListener ()
		{
				return listener;
		}
	
}
