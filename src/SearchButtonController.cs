/*
 * Drives the tappable search button spawned by RummageSystem or RummageCarSystem. The owner calls
 * setValues right after Instantiate, passing itself, a house index and a distance coefficient; the
 * button then waits up to timeToDestroy seconds for a click in the editor, or a touch, that
 * raycasts onto it. A hit drops an item near the searched object, calls the owner's searchedHouse,
 * shows a message and records a RummageAction; a timeout calls rollBackSearch instead. The scene
 * flag hasSearchButtonInScene is raised in Awake and cleared on self-destruction, and the owners
 * check it to keep one button at a time.
 */
using UnityEngine;

public class SearchButtonController : MonoBehaviour 
{

	public LayerMask layerRayCast;

	public float timeToDestroy = 5f;

	public bool showMessage = true;


	private IRummage owner;
	private byte houseIndex;

	private bool showDialog = false;

	private float currTime;
	private float distanceCoeficient;

	private Vector3 objPos;

	private bool fixedItem = false;

	private GameObject fixedItemObject = null;

	void Awake()
	{
		// Set in Awake, so the flag is already raised by the time Instantiate returns to the
		// owner.
		SceneController.instance.hasSearchButtonInScene = true;
	}

	// Use this for initialization
	void Start () 
	{

	}

	public void setValues(IRummage owner, byte index, float distanceCoeficient)
	{
		this.owner = owner;
		this.houseIndex = index;
		this.distanceCoeficient = distanceCoeficient;
		// The position is cached once, and the drop point is computed from it later.
		objPos = this.owner.getTransformObj(houseIndex).position;
	}

	public void setFixedItem(GameObject item)
	{
		fixedItem = true;
		fixedItemObject = item;
	}

	// Update is called once per frame
	void Update () 
	{
		// Also removes a button that was instantiated without setValues.
		if (owner == null)
		{	
			selfDestructor();
		}
		else 
		{	
			if (!showDialog)
			{
				currTime += Time.deltaTime;
				if (currTime >= timeToDestroy)
				{
					// A timeout returns the owner's state to 0, so the player can trigger a new
					// button.
					selfDestructor();
					rollBackOwnerSearch();
				}
				else
				{
					if (!SceneController.instance.isPaused())
					{
						if (Application.isEditor)
						{
							if (Input.GetMouseButtonDown(0))
							{
								RaycastHit hit;								
								Ray ray = SceneController.instance.getMainCamera().ScreenPointToRay(Input.mousePosition);
								
								// Only hits within 20 units on layerRayCast count, and only when
								// the object hit is this button.
								if (Physics.Raycast(ray, out hit, 20f, layerRayCast.value))
								{
									
									if (hit.transform.gameObject.GetInstanceID() == this.gameObject.GetInstanceID()) 
									{
										showAndReward();
									}
								}
							}
						}

						for (int i = 0; i < Input.touches.Length; i++)
						{
							if(Input.touches[i].phase == TouchPhase.Began)
							{
								RaycastHit hit;								
								Ray ray = SceneController.instance.getMainCamera().ScreenPointToRay(Input.touches[i].position);
								
								if (Physics.Raycast(ray, out hit, 20f, layerRayCast.value))
								{
									
									if (hit.transform.gameObject.GetInstanceID() == this.gameObject.GetInstanceID())
									{
										showAndReward();
										break;
									}
								}
							}
						}
					}
				}
			}
		}
	}

	private void showAndReward()
	{
		if (SceneController.instance.canShowDialog()) 
		{
			showDialog = true;
			
			Vector3 posPlayer = PlayerPrincipalReference.PlayerTransformReference.position;
			Vector3 plane1 = UtilsClass.createForwardFromTwoVectors(objPos, posPlayer);
			float distance = UtilsClass.euclidianDistanceSquareRoot(posPlayer.x, objPos.x, posPlayer.z, objPos.z);
			
			// Example: with the player 5 units from the object in x and z, a house (coefficient
			// 1.2) drops at 6 units along plane1 and a car (1.4) at 7 units.
			distance *= distanceCoeficient;
			
			Vector3 posInitDrop = objPos + plane1 * distance;
			// The drop point is pinned to height 0.
			posInitDrop.y = 0;
			string message = string.Empty;

			if (fixedItem) 
			{ 
				SpawnController.reference.dropItem(posInitDrop, fixedItemObject);
				message = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Searched_An_Item);
			} 
			else if(SpawnController.reference.dropItem(1/4f, posInitDrop, 0)) 
			{
				message = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Searched_An_Item);
			}
			else
			{
				message = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Nothing_Found);
			}
			
			
			// Called in every branch, so a search that finds nothing still marks the house as
			// searched.
			owner.searchedHouse(houseIndex);
			
			if (showMessage)
				SceneController.instance.showDialog(message, 5f);
			
			//salva a exploração
			SceneController.addItem(new RummageAction());
			selfDestructor();
		}
	}

	private void rollBackOwnerSearch()
	{
		if (owner != null)
			owner.rollBackSearch(houseIndex);
	}

	public void selfDestructor()
	{
		Destroy(this.gameObject);
		// Destroy takes effect at the end of the frame, so the flag is cleared in the same frame
		// the button goes.
		SceneController.instance.hasSearchButtonInScene = false;
	}
}
