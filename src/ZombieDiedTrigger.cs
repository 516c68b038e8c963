using UnityEngine;

/// <summary>
/// Advances the tutorial exactly once when the zombie on the same object reaches zero life.
/// </summary>
public class ZombieDiedTrigger : MonoBehaviour {

	ZumbiController controller;

	// Use this for initialization
	void Start ()
	{
		controller = GetComponent<ZumbiController> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (controller.getLife() <= 0)
		{
			TutorialManager.instance.nextStep();
			// Removing only this component stops a second nextStep on later frames while the
			// zombie object remains.
			Destroy(this);
		}
	}
}
