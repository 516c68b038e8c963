/*
 * Publishes the player object, its transform and animation, the movement and shot controllers and
 * this component through static fields, and hands out follow points around the player. A zombie
 * takes a point with randomizeIDPointZombieFollow, reads it and its stored distance, and gives it
 * back with releaseDP. Footstep audio is started or stopped only when the requested state changes.
 */
using UnityEngine;

public class PlayerPrincipalReference : MonoBehaviour
{
		public GameObject jogador;

		public static GameObject PlayerReference;
		public static Transform PlayerTransformReference;
		public static Animation playerAnimationReference;

		public Transform gameCamera;
		public Transform[] pointZombieFollow;
		private float[] DP;
		private bool[] releasedDP;

		public ApplyVolumeSound footStepAudio;
		private bool footStepState;

		public static PersonMovementController personMovementControllerReference;
		public static ShotController shotControllerReference;

		private int countZombiesGetPoint = -1;
		public static PlayerPrincipalReference playerReferenceObject;

		void Awake ()
		{
				PlayerReference = jogador;
				PlayerTransformReference = jogador.transform;
				playerAnimationReference = jogador.GetComponent<Animation> ();
				playerReferenceObject = this;

				if (pointZombieFollow.Length > 0) {
						DP = new float[pointZombieFollow.Length];

						for (int i = 0; i < DP.Length; i++) {
								// Distances from this object to each point are measured once in
								// Awake, so they do not change if either moves later.
								DP [i] = Vector3.Distance (gameObject.transform.position, pointZombieFollow [i].position);
						}
				}

				if (pointZombieFollow.Length > 0) {
						releasedDP = new bool[pointZombieFollow.Length];

						for (int i = 0; i < releasedDP.Length; i++) {
								releasedDP [i] = true;
						}
				}


		}

		void Start ()
		{
		}

		void Update ()
		{
		}

		public int randomizeIDPointZombieFollow ()
		{
				int id = -1;

				for (int i = 0; i < releasedDP.Length; i++) {
						if (releasedDP [i]) {
								id = i;
								break;
						}
				}

				// With every point taken, a random one is shared; the loop redraws when
				// Random.value returns exactly 1.
				if (id == -1) {
						id = pointZombieFollow.Length;

						while (id == pointZombieFollow.Length) {
								id = (int)(Random.value * pointZombieFollow.Length);
						}

				}

				releasedDP [id] = false;

				return id;
		}

		public Transform getPointZombieFollow (int ID)
		{
				if (ID >= pointZombieFollow.Length) {
						return null;
				} else {
						return pointZombieFollow [ID];
				}
		}
	
		public float getDistancePointZombieFollow (int ID)
		{
				if (ID >= DP.Length) {
						return 0;
				} else {
						// Returns the stored distance squared; an ID past the end gives 0.
						return DP [ID] * DP [ID];
				}
		}

		public void releaseDP (int id)
		{
				if (id > -1 && id < releasedDP.Length) {
						releasedDP [id] = true;
				}
		}

		public void footStepSound (bool walk)
		{
		if (footStepState != walk) {
			footStepState = walk;

			if (footStepState) {
				footStepAudio.playAudio ();
			} else {
				footStepAudio.stopAudio ();
			}
		}
	}

}
