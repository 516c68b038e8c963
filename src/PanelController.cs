/*
 * Hides or shows a panel by toggling its own Image and the Image and Text components gathered in
 * Awake, without deactivating the GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelController : MonoBehaviour {

    Image[] imgs;
    Text[] texts;
    Image myImage;

    private void Awake()
    {
        // GetComponentsInChildren also returns this object's own components and, by default, skips
        // inactive objects, so children inactive at Awake are never toggled.
        imgs = GetComponentsInChildren<Image>();
        texts = GetComponentsInChildren<Text>();
        myImage = GetComponent<Image>();
    }
    // Use this for initialization
    void Start () {
	
	}

    //Metodos proprios
    public void hidePanel() {
        hideAllElements();
    }

    public void showPanel() {
        showAllElements();
    }

    private void hideAllElements() {
        for (int i = 0; i < imgs.Length; i++) {
            // Images tagged "checkmark" are faded through alpha instead of disabled, so their own
            // enabled state is left untouched.
            if (!imgs[i].tag.Equals("checkmark"))
            {
                imgs[i].enabled = false;
            }
            else {
                Color p= imgs[i].color;
                p.a = 0;
                imgs[i].color = p;
            }
        }

        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].enabled = false;
        }

        myImage.enabled = false;
    }

    private void showAllElements()
    {
        for (int i = 0; i < imgs.Length; i++)
        {
            if (!imgs[i].tag.Equals("checkmark"))
            {
                imgs[i].enabled = true;
            }
            else
            {
                Color p = imgs[i].color;
                p.a = 1;
                imgs[i].color = p;
            }
        }

        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].enabled = true;
        }

        myImage.enabled = true;
    }

}
