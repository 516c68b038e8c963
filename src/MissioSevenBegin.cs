/*
 * Runs the opening of mission seven. A paused zombie and the game controls wait until the initial
 * banner object is destroyed. Then the first guide message appears, the camera sweeps to the
 * target, and the zombie is released. When countTime runs out, the first dialog is replaced by a
 * second one, together with an alert sound and a music switch. timeToDestroyMessage2 seconds after
 * that, the dialog and this object are both destroyed.
 */
using UnityEngine;

public class MissioSevenBegin : MonoBehaviour
{
	public GameObject initialBanner;
	public TRANSLATABLE_TERMS message;
	public TRANSLATABLE_TERMS message2;
	public float stayTime = 3f;
	public float velocityCoef = 2f;
	public Transform target;
	public bool smoothReturn = true;
	public Collider zombie;
	public Collider limitation1;
	public Collider limitation2;
	public ApplyVolumeSound surpriseSound;
	public ApplyVolumeSound alertZombieSound;
	public ApplyVolumeSound actionSound;
	public ApplyVolumeSound backgroundSound;

	private ZumbiController zombieController;

	public float timeToDestroyMessage2 = 5f;
	private float countTime;

	private GameObject actualDialog;
	private bool hasMessage = false;
	private bool hasMessage2 = false;

	private bool canResume = true;

	void Start(){
		// The zombie can pass through both limitation colliders, and it stays paused from here
		// until the banner is gone.
		Physics.IgnoreCollision (zombie, limitation1);
		Physics.IgnoreCollision (zombie, limitation2);
		zombieController = zombie.GetComponent<ZumbiController> ();
		zombieController.pauseZombie ();
		// Both phases start from the same value, so by default each message stays for 5 seconds.
		countTime = timeToDestroyMessage2;
	}

	void Update(){
		if (hasMessage) {
			if (hasMessage2) {
				// Counts down the public field itself, not countTime, which was already used up by
				// the first phase.
				timeToDestroyMessage2 -= Time.deltaTime;
				if (timeToDestroyMessage2 <= 0f) {
					Destroy (actualDialog);
					Destroy (this.gameObject);
				}
			} else {
				countTime -= Time.deltaTime;
				if (countTime <= 0f) {
					Destroy (actualDialog);
					actualDialog = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater ().getTerm (message2), null);
					alertZombieSound.playAudio ();
					backgroundSound.pauseAudio (4f);
					actionSound.playAudio (4f);
					hasMessage2 = true;
				}
			}

			// canResume makes the buttons and spawning come back only once, the first frame
			// after the camera sweep ends, whichever message is showing.
			if (!FollowTarget.instance.getIsFollow () && canResume) {
				SceneController.instance.setVisibledButtons (true, true, true, true, true);
				SpawnController.reference.setEnable (true);
				canResume = false;
			}
		} else if (initialBanner == null) {
			actualDialog = DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater ().getTerm (message), null);
			FollowTarget.instance.follow (target, stayTime, velocityCoef, smoothReturn);
			surpriseSound.playAudio ();
			zombieController.resumeZombie ();
			hasMessage = true;
		}
	}
}
