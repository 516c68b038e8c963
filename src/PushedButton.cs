/*
 * Handles the escape from a zombie grab. zombieGrabPlayer swaps the usual on-screen buttons for
 * two push buttons, moves the follow camera closer and shows a progress bar; each fresh press on a
 * push button removes one required touch. When the count reaches zero in Update, or
 * grabbedZombieDead is called, the animation stops, the camera returns to 2.97 height and 0.82
 * distance, and the normal buttons come back. The last instance to run Start is reachable through
 * referenceButton.
 */
using UnityEngine;

public class PushedButton : MonoBehaviour {
	
	public static PushedButton 					referenceButton;

	public GUITexture pushedButtonR;
	public GUITexture pushedButtonL;
	public Texture pressedTexture;
	public GUITexture[] hideButtons;


	public float widthRelativeScreen = 0.2f;
	public float distanceMarginRelativeScreen = 0.1f;
	
	private bool grabPlayer = false;
	private Vector3 zombie;
	private int countTouchesToPushedZombie;
	private int originalCountTouchs;
	public float timeReturnNormalButton = 0.08f;
	

	/// <summary>
	/// Finger holding each button, or -1 when free. A held finger can't count again until its touch
	/// ends.
	/// </summary>
	private int fingerIDPressR = -1;
	private int fingerIDPressL = -1;
	private Vector3 auxTouch = new Vector3();
	
	private Rect buttonRDimension;
	private Rect buttonLDimension;
	
	private Texture unpressedTexture;

	private ProgressBar pushedProgressUI;

	// Use this for initialization
	void Start () {
		referenceButton = this;

		// Both buttons are squares sized from screen width. At 1000 px wide, each side is 200 and
		// the margin 100, so the left button sits at (100,100) and the right one at x = 1000 −
		// (200 + 100) = 700.
		float pixels = Screen.width * widthRelativeScreen;
		float distanceMargin = Screen.width * distanceMarginRelativeScreen;

		float originY;
		originY = distanceMargin;


		buttonLDimension = new Rect (distanceMargin, originY, pixels, pixels);

		float originX;
		originX = Screen.width - (pixels + (Screen.width * distanceMarginRelativeScreen));
		
		


		buttonRDimension = new Rect(originX, originY, pixels, pixels);

		pushedButtonR.pixelInset = buttonRDimension;
		pushedButtonL.pixelInset = buttonLDimension;

		// The left button's starting texture is kept as the unpressed look for both buttons.
		unpressedTexture = pushedButtonL.texture;

		// The progress bar is created once from SceneController's prefab and stays hidden until a
		// grab.
		pushedProgressUI = ((GameObject) Object.Instantiate(SceneController.instance.pushedProgress)).GetComponent<ProgressBar>();
		pushedProgressUI.gameObject.SetActive(false);

	}



	// Update is called once per frame
	void Update () {
	
		if (!SceneController.instance.isPaused ())
			if (grabPlayer) {

				if (Application.isEditor) {
					editorAction();
				}

				touchAction();
			
				// This check runs after input, so the press that brings the count to zero also
				// releases the player in the same frame.
				if (countTouchesToPushedZombie <= 0) {
					//desativar animation
					PlayerPrincipalReference.playerAnimationReference.Stop ();
					grabPlayer = false;

					//voltando a camera ao normal
					SmoothFollowCSharp.reference.height = 2.97f;
					SmoothFollowCSharp.reference.distance = 0.82f;

					changeVisibleButtons();
					hideProgressUI();
				}
			}
		
	}

	private void editorAction(){
		if (Input.GetKeyDown(KeyCode.P)) {
			// In the editor, each P keydown counts as one press; on every other frame, both
			// buttons are unpressed and their finger ids cleared.
			countTouchesToPushedZombie--;
			updateProgressBarUI();


			pushedButtonL.texture = pressedTexture;
			pushedButtonR.texture = pressedTexture;
			
			playAnimationGrabDefense();
		}
		else{
			changeToUnpressedEditor();
		}

	}



	private void touchAction () {
		for (int i=0;i<Input.touches.Length;i++){
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				Vector2 touchposition =  Input.GetTouch (i).position;
				auxTouch.x = touchposition.x;
				auxTouch.y = touchposition.y;
				auxTouch.z = 0;

				// The left button is tested first, so a touch inside both rectangles counts for
				// the left button only.
				if (pushedButtonL.HitTest(auxTouch)) {
					if (fingerIDPressL == -1 ){
						countTouchesToPushedZombie--;
						updateProgressBarUI();
						fingerIDPressL = Input.touches[i].fingerId;
						pushedButtonL.texture = pressedTexture;
						playAnimationGrabDefense ();
					}
				}
				else 
				if (pushedButtonR.HitTest(auxTouch)){
					if (fingerIDPressR == -1 ){
						countTouchesToPushedZombie--;
						updateProgressBarUI();
						fingerIDPressR = Input.touches[i].fingerId;
						pushedButtonR.texture = pressedTexture;
						playAnimationGrabDefense ();
					}
				}

			} 
			
			// Runs for every touch, not only new ones, so a button frees up when its finger's
			// touch reaches Ended.
			changeToUnpressed(Input.touches[i]);
		}
	}




	
	public bool zombieGrabPlayer(int countTouchesToPushed, Vector3 zombie){
		// A second grab while one is active is refused with false and changes nothing.
		if (!isGrabPlayer()) {
			grabPlayer = true;
			PlayerPrincipalReference.playerAnimationReference.Stop();
			// grabPlayer is set first because changeVisibleButtons reads it to decide which
			// buttons to show.
			changeVisibleButtons();
			
			// Both counts are stored so the progress bar can show the fraction of presses done.
			this.countTouchesToPushedZombie = countTouchesToPushed;
			this.originalCountTouchs = countTouchesToPushed;
			this.zombie = zombie;

			resetButtons();

			showProgressUI();

			//colocando a camera mais afastada para evitar bugs de view point edge
			SmoothFollowCSharp.reference.height = 1f;
			SmoothFollowCSharp.reference.distance = 0.7f;

			return true;
		}
		else {
			return false; 
		}
	}



	/// <summary>
	/// Releases the grab at once, whatever count remains, with the same camera, button and progress
	/// reset as Update.
	/// </summary>
	public void grabbedZombieDead(){
		PlayerPrincipalReference.playerAnimationReference.Stop();
		grabPlayer = false;
		
		//voltando a camera ao normal
		SmoothFollowCSharp.reference.height = 2.97f;
		SmoothFollowCSharp.reference.distance = 0.82f;
		
		changeVisibleButtons();
		hideProgressUI();
	}

	
	public bool isGrabPlayer () {
		return grabPlayer;
	}



	private void changeVisibleButtons (){
		for(int i=0;i<hideButtons.Length;i++){
			hideButtons[i].enabled = !grabPlayer;
		}
		
		pushedButtonL.enabled = grabPlayer;
		pushedButtonR.enabled = grabPlayer;
	}



	public Vector3 getZombieGrabbed() {
		return this.zombie;
	}

	private void playAnimationGrabDefense () {
		// Other clips are stopped only when Grab_Defense isn't already playing; then Grab_Defense
		// is played.
		if (!PlayerPrincipalReference.playerAnimationReference.IsPlaying ("Grab_Defense")){
			PlayerPrincipalReference.playerAnimationReference.Stop ();
		}
		//play animation
		PlayerPrincipalReference.playerAnimationReference.Play ("Grab_Defense");
	}





	private void changeToUnpressedEditor() {
			fingerIDPressL = -1;
			fingerIDPressR = -1;

			pushedButtonL.texture = unpressedTexture;
			pushedButtonR.texture = unpressedTexture;
	}




	private void changeToUnpressed (Touch touch) {
		if (fingerIDPressL == touch.fingerId && touch.phase == TouchPhase.Ended)	{
			fingerIDPressL = -1;
			pushedButtonL.texture = unpressedTexture;
		}
		else
		if (fingerIDPressR == touch.fingerId && touch.phase == TouchPhase.Ended) {
			fingerIDPressR = -1;
			pushedButtonR.texture = unpressedTexture;
		}
	}



	private void resetButtons () {
		pushedButtonL.texture = unpressedTexture;
		pushedButtonR.texture = unpressedTexture;
		fingerIDPressL = -1;
		fingerIDPressR = -1; 
	}



	private void showProgressUI () {
		pushedProgressUI.setProgressValue(0f);
		pushedProgressUI.gameObject.SetActive(true);
	}

	private void hideProgressUI () {
		pushedProgressUI.gameObject.SetActive(false);
		pushedProgressUI.progress_bar.gameObject.GetComponent<ScaleEffectTrigger>().stopEffect();
	}
	
	private void updateProgressBarUI () {
		// Fraction of presses done: with 10 required and 7 left, the bar shows 1 − 0.7 = 0.3. The
		// scale effect fires on every update.
		pushedProgressUI.setProgressValue(1f - (((float)countTouchesToPushedZombie)/((float)originalCountTouchs)));
		pushedProgressUI.progress_bar.gameObject.GetComponent<ScaleEffectTrigger>().executeEffect();
	}

}
