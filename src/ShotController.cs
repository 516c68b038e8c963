/*
 * Runs an on-screen firing stick. Start builds the IShotListener named by movementListener and
 * lays out the knob and its area near the lower right corner. When no grab is active and the scene
 * isn't paused, Update claims a finger that begins inside the area and then follows it. While
 * tracked, the knob is clamped within areaAnalogico of its home, the listener gets power and
 * angle, and the movement controller is told the shot direction. Lifting the finger or calling
 * cancelThisTouch returns the knob home.
 */
using UnityEngine;
using System.Reflection;

public class ShotController : MonoBehaviour {

	/// <summary>
	/// Static switch: while false, a tracked finger is dropped on the next check and the knob goes
	/// home.
	/// </summary>
	public static bool 		enableTouch = true;

	public GUITexture 		analogico;
	public GUITexture 		analogicoArea;
	public GUIText          debugText;
	
	public string 			movementListener;	//interface que ira receber os sinais de movimento
	public float 			sizeAnalogicoPercent = 0.1f;
	public float 			areaMoveAnalogico = 1f;
	
	public float 			rotacao = 0; 		//0 -> cima, -90->direita, 180-> baixo, 90 -> esquerda em graus
	
	private Vector3 		initialPositionAnalogico;
	private Vector3 		currentPositionAnalogico;
	private float 			areaAnalogico;
	private int 			fingerId = 0;
	private bool 			existsFingerId = false;
	
	private IShotListener 	listener;
	private Transform 		auxTrans;
	
	void Awake() {
		PlayerPrincipalReference.shotControllerReference = this;
	}

	// Use this for initialization
	void Start () {
		string fullyQualifiedName = movementListener.Trim();
		if (fullyQualifiedName.Equals (string.Empty)) {
			// An empty name gives a listener that ignores all signals.
			listener = new NullableShotListener();
		}
		else {
			Assembly assembly = Assembly.GetExecutingAssembly();
			object instance = assembly.CreateInstance(fullyQualifiedName);
			listener = (IShotListener)instance;
			listener.initialize(this);
		}
		
		Rect pixelInset = new Rect();
		pixelInset.x = 0;
		pixelInset.y = 0;
		// The knob is a square whose side is sizeAnalogicoPercent of screen width, and its travel
		// radius is that side times areaMoveAnalogico. At 1000×600 with the defaults, both are
		// 100.
		pixelInset.width = Screen.width*sizeAnalogicoPercent;
		pixelInset.height = Screen.width*sizeAnalogicoPercent;
		
		analogico.pixelInset = pixelInset;
		
		areaAnalogico = (analogico.pixelInset.width * areaMoveAnalogico);
		
		Vector3 localInicial = new Vector3();
		localInicial.x = Screen.width * (1f-0.05f);
		localInicial.y = Screen.height * 0.05f;
		localInicial.z = 1;
		
		// Home sits 5% in from the right and bottom edges, shifted left by knob width plus radius
		// and up by the radius. In the example that gives x = 950 − 200 = 750 and y = 30 + 100 =
		// 130.
		localInicial.x = localInicial.x - analogico.pixelInset.width - areaAnalogico;
		localInicial.y = localInicial.y + areaAnalogico;
		
		pixelInset = new Rect();
		pixelInset.x = 0;
		pixelInset.y = 0;
		// The area is the knob plus the radius on each side, 300 px square in the example. It is
		// placed one radius left of and below home, at (650, 30).
		pixelInset.width = analogico.pixelInset.width + (areaAnalogico*2);
		pixelInset.height = analogico.pixelInset.height + (areaAnalogico*2);
		
		analogicoArea.pixelInset = pixelInset;
		
		Vector3 localInicialAreaAnalogico = new Vector3();
		localInicialAreaAnalogico.x = 0;
		localInicialAreaAnalogico.y = 0;
		localInicialAreaAnalogico.z = 0;
		
		localInicialAreaAnalogico.x = localInicial.x-areaAnalogico;
		localInicialAreaAnalogico.y = localInicial.y-areaAnalogico;
		analogicoArea.transform.position = UtilsClass.convertPixelsToTransform(localInicialAreaAnalogico);
		
		analogico.transform.position = UtilsClass.convertPixelsToTransform(localInicial,1);
		
		initialPositionAnalogico = localInicial;
		currentPositionAnalogico = localInicial;

		auxTrans = analogico.transform;
	}
	
	
	// Update is called once per frame
	void Update () {
		// Nothing here runs during a grab, leaving touches to the push buttons in PushedButton.
		if (!PushedButton.referenceButton.isGrabPlayer() && !SceneController.instance.isPaused()) {
				
					//tratando da arma nao estar shootando direito quando mira e a jogador nao anda
					bool usingMovementKeys = false;
		
					//somente aqui que nao tem chance de nao ser editor
					if (Application.isEditor && Input.GetKey(KeyCode.F)) {
						// In the editor, holding F fires along the player's current facing and
						// also prevents a new finger from being claimed that frame.
						listener.onMove(1,PlayerPrincipalReference.PlayerTransformReference.rotation.eulerAngles.y);
						PlayerPrincipalReference.personMovementControllerReference.setShotActivity(true, PlayerPrincipalReference.PlayerTransformReference.rotation.eulerAngles.y);
						usingMovementKeys = true;
					}
					
		
					if (existsFingerId) {	
							checkTouchs();
					}
					else 
					if(!usingMovementKeys) {
						getFingerId();
					}

			
		}
	}
	
	private void getFingerId () {
			existsFingerId = false;
			for (int i=0;i<Input.touchCount;i++){
				// Only a touch that begins inside the area is claimed, and the first match wins.
				// If the movement controller holds the same finger, its touch is cancelled, so
				// that finger drives only this stick.
				if (Input.touches[i].phase==TouchPhase.Began && analogicoArea.HitTest( Input.touches[i].position )){
					fingerId = Input.touches[i].fingerId;
					existsFingerId = true;

					if (PlayerPrincipalReference.personMovementControllerReference.getFingerID() == fingerId){
						PlayerPrincipalReference.personMovementControllerReference.cancelThisTouch();
					}

					break;
				}
			}
			// This runs after the search even when a finger was just claimed, so shooting starts
			// on the next frame.
			PlayerPrincipalReference.personMovementControllerReference.setShotActivity(false, 360f);
			listener.onStationary();
	}
	
	private void checkTouchs () {
			existsFingerId = false;
			for (int i=0;i<Input.touchCount;i++){
					// Breaking leaves existsFingerId false, so the knob resets below and the
					// finger must begin again inside the area.
					if (!enableTouch){
						break;
					}
				
					if (Input.touches[i].fingerId == fingerId){
						Vector3 toVectorThree = new Vector3(Input.touches[i].position.x,Input.touches[i].position.y,0);
						// Shifts the touch by half the knob so it lines up with the knob's
						// corner-based position.
						toVectorThree.x = toVectorThree.x - (analogico.pixelInset.width/2);
						toVectorThree.y = toVectorThree.y - (analogico.pixelInset.height/2);
						checkAreaAnalogico(toVectorThree);
						
						
						// Because the knob is clamped to the radius, power runs from 0 at home to
						// 1 at the edge.
						float power =  (Vector3.Distance(initialPositionAnalogico,currentPositionAnalogico)/areaAnalogico);				
						float angle = UtilsClass.getAngle(initialPositionAnalogico,currentPositionAnalogico);
						listener.onMove(power,angle);
						
						PlayerPrincipalReference.personMovementControllerReference.setShotActivity(true, angle);
						
						
						
						// The aim transform is rotated and passed on only when the listener allows
						// movement.
						if (listener.canMove()){
							auxTrans.rotation = Quaternion.identity;
							auxTrans.Rotate(PlayerPrincipalReference.PlayerTransformReference.up * angle);
							
							PlayerPrincipalReference.personMovementControllerReference.setShotAuxTransform(auxTrans);				
							
						}
						
						
						
						existsFingerId = true;
					}
			}

			// When the finger is gone, the knob goes home and the next frame searches for a new
			// finger.
			if (!existsFingerId) {
					analogico.transform.position = UtilsClass.convertPixelsToTransform(initialPositionAnalogico,1);
					currentPositionAnalogico = initialPositionAnalogico;
			}
			

	}
	
	private void checkAreaAnalogico(Vector3 touch) {
		if (Vector3.Distance(initialPositionAnalogico,touch) > areaAnalogico) {
			float angle = UtilsClass.getAngle(initialPositionAnalogico,touch);
			// Outside the radius, the knob is placed on the circle in the touch's direction, using
			// sin for x and cos for y, so angle 0 points up and 90 points right. With a radius of
			// 100, a touch at 90° and 300 px away leaves the knob 100 px right of home.
			currentPositionAnalogico.x = initialPositionAnalogico.x + (areaAnalogico * Mathf.Sin(angle*Mathf.Deg2Rad));
			currentPositionAnalogico.y = initialPositionAnalogico.y + (areaAnalogico * Mathf.Cos(angle*Mathf.Deg2Rad));
			analogico.transform.position = UtilsClass.convertPixelsToTransform(currentPositionAnalogico,1);
		}
		else {
			currentPositionAnalogico = touch;
			analogico.transform.position = UtilsClass.convertPixelsToTransform(currentPositionAnalogico,1);
		}
	}

	/// <summary>
	/// Returns -1 when no finger is tracked.
	/// </summary>
	public int getFingerID(){
		if (existsFingerId) {
			return fingerId;
		}
		else {
			return -1;
		}
	}

	/// <summary>
	/// Drops the tracked finger and sends the knob home without signalling the listener.
	/// </summary>
	public void cancelThisTouch(){
		existsFingerId = false;
		analogico.transform.position = UtilsClass.convertPixelsToTransform(initialPositionAnalogico,1);
		currentPositionAnalogico = initialPositionAnalogico;
	}
}
