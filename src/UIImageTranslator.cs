/*
 * On Start, sets this object's Image sprite to the one paired with the configured language, then
 * destroys only this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImageTranslator : MonoBehaviour {


	public SystemLanguage[] terms;
	public Sprite[] img;

	



	// Use this for initialization
	void Start () {
		Config.ConfigurationData data = SettingsController.instance.getSettingsData ();

		for ( int i = 0; i < terms.Length; i++ ){
			// The first match wins; if no language matches, the sprite stays unchanged.
			if ( terms[ i ] == data.getLanguage () ){
				GetComponent<Image> ().sprite = img[ i ];
				break;
			}
		}

		Destroy ( this );
	}
}
