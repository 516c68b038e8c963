/*
 * Registers each instance as the static tap or money click sound, so callers can play the
 * AudioSource on the same object.
 */
using UnityEngine;

public class ButtonClickSound : MonoBehaviour {

    public static ButtonClickSound instanceTap = null;
    public static ButtonClickSound instanceMoney;
    public ButtonClickSoundType type;

	// Use this for initialization
	void Awake () {
	    // Any type other than TAP becomes the money instance, and a later Awake of the same kind
	    // overwrites the earlier reference.
	    if(this.type == ButtonClickSoundType.TAP)
        {
            ButtonClickSound.instanceTap = this;
        }
        else
        {
            ButtonClickSound.instanceMoney = this;
        }
	}

    public void playClickButton()
    {
        this.GetComponent<AudioSource>().Play();
    }
}
