/*
 * Lets the player search several houses that share one collider. At Start, the houses in
 * parentHouses are sorted into four quadrants around this object's position, and the first contact
 * point of the player's collision picks the nearest house in that point's quadrant. After
 * TIME_TO_DETECT seconds of contact, a search button is spawned for that house if it is unsearched
 * and no other button exists. searched holds one state per house (0 unsearched, 1 button shown, 2
 * searched), driven by SearchButtonController through the IRummage callbacks. fixedItemObject and
 * keyStats are matched to houses by index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RummageSystem : MonoBehaviour,IRummage 
{

	/// <summary>
	/// Seconds of continuous player contact before a search is offered; RummageCarSystem uses the
	/// same value.
	/// </summary>
	public static readonly float TIME_TO_DETECT = 0.4f;

	public Transform[] parentHouses;
	
	private byte[] q1;
	private byte[] q2;
	private byte[] q3;
	private byte[] q4;
	private Vector3 pivo;

	private float currentTime = 0f;
	private bool began = false;

	public byte[] searched;

	private Vector3 contact;

	private bool enabledRummage = true;

	public GameObject[] fixedItemObject;
	public string[] keyStats;
	public bool useStats;
	
	void Start () 
	{
		checkStatsFixedItems();
		pivo = this.transform.position;
		createQ();
		// A searched array filled in the inspector is kept as it is; only an empty one is replaced
		// with one zero per house.
		if (searched.Length == 0) 
		{
			searched = new byte[this.parentHouses.Length];
			for (int i = 0; i < searched.Length; i++) 
			{
				searched[i] = 0;
			}
		}
	}

	void Update () 
	{
		if (began) 
		{
			currentTime += Time.deltaTime;
			if (currentTime >= TIME_TO_DETECT) 
			{
				if (enabledRummage) 
				{
					actualizeSearch();
					stopSearch();
				}
			}
		}
	}

	private void checkStatsFixedItems()
	{
		// Applied only when both arrays have the same length, and an empty key is never checked.
		// Clearing the slot stops an item already collected in an earlier session from being
		// handed out again.
		if (useStats && fixedItemObject.Length == keyStats.Length) 
		{
			for (int i = 0; i < fixedItemObject.Length; i++) 
			{
				//verifica se já não foi adquirido o item, e remove caso a variavel useStats seja verdadeira
				if (keyStats[i] != string.Empty) 
				{
					if(SceneController.instance.getMissionStats().isConcludedAssignment(keyStats[i])) 
					{
						fixedItemObject[i] = null;
					}
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision c)
	{
		if (c.collider.tag.Equals(TagUtils.GameTags.PLAYER)) 
		{
			startSearch();
			// Only the first contact point is kept, and it alone decides which house is searched.
			contact = c.contacts[0].point;
		}
	}
	
	void OnCollisionExit(Collision c)
	{
		if (c.collider.tag.Equals(TagUtils.GameTags.PLAYER)) 
		{
			stopSearch();
		}
	}

	
	
	private Transform getHouseToSearch(Vector3 p, ref byte index)
	{
		Transform result = null;
		byte[] qS = null;
		// Uses the point relative to pivo, and only houses in that quadrant are compared, so a
		// nearer house across a quadrant border is never chosen.
		bindQ(ref qS, p - pivo);

		
		// An empty quadrant returns null and leaves index untouched, which is why the caller
		// starts it at 0 and checks the Transform.
		if (qS.Length > 0) 
		{
			float distance = 0f;
			float min = float.MaxValue;
			for (byte  i = 0; i < qS.Length; i++) 
			{
				distance = UtilsClass.euclidianDistance(parentHouses[qS[i]].position, p);
				if (distance < min) 
				{
					min = distance;
					result = parentHouses[qS[i]];
					index = qS[i];
				}
			}
		}

		return result;
	}
	
	/// <summary>
	/// Must split exactly like createQ: x&gt;0 and z&gt;0 gives q1, x&gt;0 and z&lt;=0 gives q2,
	/// x&lt;=0 and z&lt;=0 gives q3, x&lt;=0 and z&gt;0 gives q4; a coordinate of exactly 0 counts
	/// as non-positive.
	/// </summary>
	private void bindQ(ref byte[] qS, Vector3 newPlane)
	{
		if (newPlane.x > 0)
		{
			if (newPlane.z > 0) 
			{
				qS = this.q1;
			}else
			{
				qS = this.q2;
			}
		}
		else
		{
			if (newPlane.z > 0) 
			{
				qS = this.q4;
			}else
			{
				qS = this.q3;
			}
		}
		
	}

	private void createQ()
	{
		List<byte> array1 = new List<byte>();
		List<byte> array2 = new List<byte>();
		List<byte> array3 = new List<byte>();
		List<byte> array4 = new List<byte>();
		
		Vector3  pAux;
		for (byte i = 0; i < parentHouses.Length; i++) 
		{
			// Example: with pivo at (0,0,0), a house at (3,0,-2) has x>0 and z<=0, so its index
			// goes into q2. Indices are stored as bytes, in the range 0 to 255.
			pAux = parentHouses[i].position - pivo;
			if (pAux.x > 0) 
			{
				if (pAux.z > 0) 
				{
					array1.Add(i);
				}
				else
				{
					array2.Add(i);
				}
			}
			else 
			{
				if (pAux.z > 0) 
				{
					array4.Add(i);
				}
				else
				{
					array3.Add(i);
				}
			}
		}
		
		q1 = array1.ToArray();
		q2 = array2.ToArray();
		q3 = array3.ToArray();
		q4 = array4.ToArray();
		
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
	public void search(byte index)
	{
		this.searched[index] = 1;
	}

	public void rollBackSearch(byte index)
	{
		this.searched[index] = 0;
	}

	public void searchedHouse(byte index)
	{
		this.searched[index] = 2;
		if (fixedItemObject.Length > index) 
		{
			if (fixedItemObject[index] != null && useStats && keyStats[index] != string.Empty) 
			{
				SceneController.instance.getMissionStats().addConcludedAssignment(keyStats[index]);
				fixedItemObject[index] = null;
			}
		}
	}

	public Transform getTransformObj(byte index)
	{
		return this.parentHouses[index];
	}
	#endregion

	public bool isSearched(byte index)
	{
		// True only while a button is pending (state 1), not once the house is searched (state 2).
		return this.searched[index] == 1;
	}

	public void setActivatedRumagge(bool enabled)
	{
		this.enabledRummage = enabled;
	}

	private void actualizeSearch()
	{

		byte index = 0;
		Transform trans = getHouseToSearch(this.contact, ref index);		
		if (trans != null) 
		{
			// Houses with a pending button (1) or already searched (2) are skipped.
			if (searched[index] == 0) 
			{
				Vector3 pos = PlayerPrincipalReference.PlayerTransformReference.position;
				Vector3 posButton = new Vector3(pos.x, SceneController.instance.button_search.transform.position.y, pos.z);
				if (!SceneController.instance.hasSearchButtonInScene) 
				{
					GameObject btObject = (GameObject) Instantiate(SceneController.instance.button_search, posButton, Quaternion.identity);
					btObject.GetComponent<SearchButtonController>().setValues(this, index, 1.2f);
					//verifica se há algum item fixo e não pesquisado
					if (fixedItemObject.Length > index) 
					{
						if (fixedItemObject[index] != null) 
						{
							btObject.GetComponent<SearchButtonController>().setFixedItem(fixedItemObject[index]);
						}
					}
					// State 1 is set only when a button was actually spawned.
					search(index);
				}
			}
		}
	}
}
