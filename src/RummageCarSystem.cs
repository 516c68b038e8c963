/*
 * Lets the player search a single object by touching it. After TIME_TO_DETECT seconds of
 * continuous contact, a search button is spawned near the player, and that button reports back
 * through the IRummage callbacks. searched moves from 0 (not searched) to 1 (button shown) to 2
 * (done), and rollBackSearch returns it to 0. With useStats, keyStats in the mission stats records
 * that the fixed item was taken, so it is not offered again on later loads.
 */
using UnityEngine;

public class RummageCarSystem : MonoBehaviour, IRummage 
{
	
	public bool fixedItem = false;
	public GameObject fixedItemObject = null;
	public string keyStats;
	public bool useStats = false;

	private float currentTime = 0;
	private bool began = false;

	private bool enableRummage = true;

	public byte searched = 0;

	private SearchButtonController actualButton;
	
	void Start ()
	{
		if (useStats) 
		{
			if (SceneController.instance.getMissionStats().isConcludedAssignment(keyStats))
			{
				//item já coletado
				fixedItem = false;
				fixedItemObject = null;
			}
		}
	}
	
	void Update () 
	{
		if (began) 
		{
			currentTime += Time.deltaTime;
			if (currentTime >= RummageSystem.TIME_TO_DETECT) 
			{
				if (enableRummage) 
				{
					actualizeSearch();
					// Resetting the timer allows one attempt per contact: if a button already
					// exists in the scene, searched stays 0 and the player must touch the object
					// again.
					stopSearch();
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision c)
	{
		if (c.collider.tag.Equals(TagUtils.GameTags.PLAYER)) 
		{
			startSearch();
		}
	}
	
	void OnCollisionExit(Collision c)
	{
		if (c.collider.tag.Equals(TagUtils.GameTags.PLAYER)) 
		{
			stopSearch();
		}
	}


	
	private void actualizeSearch()
	{
		if (this.searched == 0) 
		{
			Vector3 pos = PlayerPrincipalReference.PlayerTransformReference.position;
			Vector3 posButton = new Vector3(pos.x, SceneController.instance.button_search.transform.position.y, pos.z);
			if (!SceneController.instance.hasSearchButtonInScene) 
			{
				GameObject btObject = (GameObject) Instantiate(SceneController.instance.button_search, posButton, Quaternion.identity);
				actualButton = btObject.GetComponent<SearchButtonController>();
				// This class ignores the index in every callback, so 0 is passed; 1.4 scales how
				// far from the object the button drops its item.
				actualButton.setValues(this, 0, 1.4f);
				if (fixedItem) 
				{
					actualButton.setFixedItem(fixedItemObject);
				}
				this.searched = 1;
			}
		}
	}
	
	private void startSearch()
	{
		currentTime = 0f;
		began = true;
	}
	
	private void stopSearch()
	{
		currentTime = 0f;
		began = false;
	}

	#region IRummage implementation
	public void searchedHouse (byte index)
	{
		this.searched = 2;
		if (fixedItem && useStats) 
		{
			SceneController.instance.getMissionStats().addConcludedAssignment(keyStats);
			fixedItem = false;
			fixedItemObject = null;
		}
		actualButton = null;
	}
	
	public void rollBackSearch (byte index)
	{
		this.searched = 0;
		actualButton = null;
	}
	
	public Transform getTransformObj (byte index)
	{
		return this.transform;
	}

	void OnDestroy()
	{
		// Removes a button still waiting on this object, so it cannot call back into a destroyed
		// owner.
		if (actualButton != null) 
		{
			actualButton.selfDestructor();
		}
	}

	#endregion



	}
