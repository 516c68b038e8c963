/*
 * Shows a temporary direction marker toward a barrier when that barrier is attacked. Markers are
 * paired with barriers in the order setBarrierOfIndicator is called. barrierAttacked starts a
 * countdown for the matching slot. Update keeps the whole rig on the player's x and z, turns each
 * live marker toward its barrier, and hides it when the countdown runs out or destroyedBarrier is
 * called.
 */
using UnityEngine;

public class DABSManager : MonoBehaviour {


	public GameObject[] barrierIndicators;
	public Transform centerIndicators;

	public enum BARRIER_POS{
		LEFT, RIGHT, TOP, BOTTOM, NONE
	};


	/// <summary>
	/// Parallel arrays, all indexed by slot and sized to barrierIndicators in Awake.
	/// </summary>
	private bool[] indicatorsVisible;
	private Transform[] barriers;
	private BARRIER_POS[] positionBarrier;
	private float[] countTimeVisibleIndicator;
	private Vector3[] originalPosition;
	private Quaternion[] originalRotation;

	private byte indexer = 0;

	/**
	 * Distance of the indicators to center
	 **/
	public float distanceCenter = 1;
	public float timeVisible = 2;

	private Vector3 currentPosition;

	void Awake(){

		positionBarrier = new BARRIER_POS[barrierIndicators.Length];
		barriers = new Transform[barrierIndicators.Length];
		indicatorsVisible = new bool[barrierIndicators.Length];
		countTimeVisibleIndicator = new float[barrierIndicators.Length];
		originalPosition = new Vector3[barrierIndicators.Length];
		originalRotation = new Quaternion[barrierIndicators.Length];

		for(int i=0; i< barrierIndicators.Length; i++){
			
			// Pushes each marker outward along its own forward by distanceCenter before its pose
			// is saved, so the saved pose already includes that offset.
			barrierIndicators[i].transform.localPosition += (barrierIndicators[i].transform.forward * distanceCenter);

			originalPosition[i] = barrierIndicators[i].transform.localPosition;
			originalRotation[i] = barrierIndicators[i].transform.localRotation;

			barrierIndicators[i].SetActive(false);

		}//FIm for

		currentPosition = transform.position;

	}//Fim awake()

	void Update(){	
		
		currentPosition.x = PlayerPrincipalReference.PlayerTransformReference.position.x;
		currentPosition.z = PlayerPrincipalReference.PlayerTransformReference.position.z;
		
		transform.position = currentPosition;

		for(int i=0; i < indicatorsVisible.Length; i++){
			
			if(indicatorsVisible[i] ){

				if(!barrierIndicators[i].activeSelf){
					barrierIndicators[i].SetActive(true);
				}

				countTimeVisibleIndicator[i] -= Time.deltaTime;

				// The saved pose is restored every frame because RotateAround below adds to the
				// current pose; without the reset the marker would turn further each frame.
				barrierIndicators[i].transform.localPosition = originalPosition[i];
				barrierIndicators[i].transform.localRotation = originalRotation[i];

				// Example: a timeVisible of 2 at 60 frames per second keeps the marker up for
				// about 120 frames.
				if(countTimeVisibleIndicator[i] < 0){
					indicatorsVisible[i] = false;
					barrierIndicators[i].SetActive(false);					
				}else{

					float angle = UtilsClass.getAngleXZ(transform.position, barriers[i].position);
					
					barrierIndicators[i].transform.RotateAround(centerIndicators.position, Vector3.up, angle);
				}

			}//Fim if verificador		
			
		}
		
	}// Fim Update()

	public void barrierAttacked(BARRIER_POS pos){

		// Only the first slot with this position is refreshed; a position that was never
		// registered does nothing.
		for(int i=0;i<positionBarrier.Length;i++){
			if(positionBarrier[i] == pos){

				indicatorsVisible[i] = true;
				countTimeVisibleIndicator[i] = timeVisible;
				break;
			}
		}//Fim for
	}

	public void setBarrierOfIndicator(BARRIER_POS pos, Transform barrier){

		// Calls beyond the number of markers are ignored.
		if(indexer < barrierIndicators.Length){

			indicatorsVisible[indexer] = false;
			barriers[indexer] = barrier;
			positionBarrier[indexer] = pos;

			indexer++;

		}
	}

	public void destroyedBarrier(BARRIER_POS pos){

		for(int i=0;i<positionBarrier.Length;i++){
			if(positionBarrier[i] == pos){

				indicatorsVisible[i] = false;
				barrierIndicators[i].SetActive(false);
				
				break;
			}
		}//Fim for
	}
}
