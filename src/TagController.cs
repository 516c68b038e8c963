/*
 * Shows a translated tag made of an Image and a Text and switches both together. When fade is set,
 * the tag fades in over timeToFade seconds each time it changes from disabled to enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(Image))]
public class TagController : MonoBehaviour {

	public Text tagText;
	public TRANSLATABLE_TERMS termText;

    public float timeToFade = 2f;
    public bool fade=true;

	public bool enabled;
	private Image myImage;

    private float countTime;
    private float alpha;
    private bool fadeIn;

    private Color textColor;
    private Color imageColor;

	void Awake(){
		tagText.text = TranslatorFactory.getTranslater ().getTerm (termText);
		myImage = GetComponent<Image> ();
		// The field itself is passed, so setEnabled sees no change and starts no fade here. The
		// base colors are captured only after this call.
		setEnabled (enabled);


        textColor = tagText.color;
        imageColor = myImage.color;
	}

    void Update()
    {
        if (fadeIn)
        {
            countTime += Time.deltaTime;
            if (countTime >= timeToFade)
            {
                alpha = 1;
                fadeIn = false;
            }
            else
            {
                // Linear ramp: with timeToFade at 2, half a second gives 0.25. Alpha is held at 1
                // once countTime reaches timeToFade.
                alpha = countTime / timeToFade;
            }

            setAlpha(alpha);
        }
    }

	public void setEnabled(bool enabled){

		if(!enabled){
            fadeIn = false;
		}

        if (enabled != this.enabled)
        {
            if (enabled && fade)
            {
                fadeIn = true;
                alpha = 0;
                countTime = 0;
                setAlpha(0);
            }
        }

		tagText.enabled = enabled;
		myImage.enabled = enabled;
		this.enabled = enabled;
	}
	public void setText(string text){
		tagText.text = text;
	}

    private void setAlpha(float percentage)
    {
        Color temp = imageColor;
        // Scales the captured base alpha, so a base of 0.8 at 0.5 becomes 0.4.
        temp.a *= percentage;
        myImage.color = temp;

        temp = textColor;
        temp.a *= percentage;
        tagText.color = temp;
    }
}
