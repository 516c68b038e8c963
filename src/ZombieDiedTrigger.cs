using UnityEngine;

/// <summary>
/// Advances the tutorial exactly once when the zombie on the same object dies (below 1 life, its own rule).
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
		if (controller.getLife() < 1)
		{
			TutorialManager.instance.nextStep();
			// Removing only this component stops a second nextStep on later frames while the
			// zombie object remains.
			Destroy(this);
		}
	}
}
