/*
 * Shows or hides the UI images and texts under this object with an alpha fade. Awake caches the
 * child elements and their original colors, then hides them. selectSubMenu enables the elements,
 * fades them in from zero and selects the remembered button again through subMenuController.
 * deselectSubMenu fades them out and disables them once alpha reaches zero. Fade in and fade out
 * share countFadeTime: it counts up to timeFade when fading in and down to 0 when fading out.
 */
using UnityEngine;

using UnityEngine.UI;
public class StoreSubMenuObject : MonoBehaviour {
	
	public StoreSubMenuController subMenuController;
	public bool getTexts;
	public bool getImages = true;
	public bool canFade = true;
	public float timeFade = 1;


	private Image[] buttonsImage;
	private Text[] texts;

	private Color[] imagesColor;
	private Color[] textColor;

	/// <summary>
	/// StoreSubMenuController.hitMenuButton acts only while this is true.
	/// </summary>
	private bool isSelect;
	private bool iFadeOut;
	private bool iFadeIn;
	private float countFadeTime;


	void Awake () 
	{		
		if (getTexts) 
		{
			texts = GetComponentsInChildren<Text>();
			getTextsColor();
		}
		
		if(getImages)
		{
			buttonsImage = GetComponentsInChildren<Image> ();
			getImagesColor();
		}
		setEnableElements (false);
	}

	void Update () 
	{
		if (canFade) {
			if (iFadeIn) {
				countFadeTime += Time.deltaTime;
				if (countFadeTime >= timeFade) {				
					setAlphaPercentageElement (1);
					iFadeIn = false;
				}
				else
				{
					// Example: with timeFade 1, after 0.25 s each element is at 25% of its
					// original alpha.
					setAlphaPercentageElement (countFadeTime / timeFade);
				}
			}//end fade in

			if (iFadeOut) {
				countFadeTime -= Time.deltaTime;
				if (countFadeTime <= 0) {				
					setAlphaPercentageElement (0);
					iFadeOut = false;
					// The elements are disabled only after the fade-out ends, so they stay visible
					// while fading.
					setEnableElements (false);
				} else {
					setAlphaPercentageElement (countFadeTime / timeFade);
				}
			}//end fade out
		}
	}//fim Update

	private void setAlphaPercentageElement(float perc)
	{
		Color color;
		if (getImages) {
			for (int i=0;i<buttonsImage.Length;i++) {
				color = buttonsImage[i].color;
				// Alpha is scaled from the saved original rather than set outright. An original
				// alpha of 0.8 at perc 0.5 becomes 0.4.
				color.a = imagesColor[i].a * perc;
				
				buttonsImage[i].color = color;
			}
		}//fim if
		
		if (getTexts) {
			for (int i=0;i<texts.Length;i++) {
				color = texts[i].color;
				color.a = textColor[i].a * perc;
				
				texts[i].color = color;
			}
		}//fim if
	}

	private void setEnableElements(bool enable)
	{
		if (getImages) {
			foreach (Image image in buttonsImage) {
				image.enabled = enable;	
			}
		}//fim if
		
		if (getTexts) {
			foreach(Text tx in texts)
			{
				tx.enabled = enable;
			}
		}//fim if
	}

	private void getImagesColor()
	{
		imagesColor = new Color[buttonsImage.Length];
		for (int i=0;i<buttonsImage.Length;i++) {
			imagesColor[i] = buttonsImage[i].color;
		}
	}
	
	private void getTextsColor()
	{
		textColor = new Color[texts.Length];
		for (int i=0;i<texts.Length;i++) {
			textColor[i] = texts[i].color;
		}
	}

	private void playFadeIn()
	{
		if (canFade) {
			countFadeTime = 0;
			iFadeIn = true;
			setAlphaPercentageElement (0);
		}
	}
	
	private void playFadeOut()
	{
		if (canFade) {
			// Fade-out counts down from timeFade, starting at full alpha.
			countFadeTime = timeFade;
			iFadeOut = true;
			setAlphaPercentageElement (1);
		} else {
			// With fading off, the elements are hidden at once.
			setEnableElements (false);
		}
	}

	public void selectSubMenu()
	{
		isSelect = true;
		// Clearing both flags stops a running fade-out, so it cannot disable the elements after
		// they are selected again.
		iFadeIn = false;
		iFadeOut = false;
		playFadeIn ();
		// The elements are enabled after playFadeIn has set alpha to 0, so they appear transparent
		// rather than flashing at full alpha.
		setEnableElements (true);
		subMenuController.hitMenuButton (subMenuController.getSelectedIndex ());
	}//fim selectSubMenu
	
	public void deselectSubMenu()
	{
		isSelect = false;
		playFadeOut ();
	}//fim deselectSubMenu

	public bool isSelected()
	{
		return isSelect;
	}

	public bool isFadeIn()
	{
		return iFadeIn;
	}

	public bool isFadeOut()
	{
		return iFadeOut;
	}

	public bool isFaded()
	{
		if(iFadeIn || iFadeOut)
		return true;

		return false;
	}

	public StoreSubMenuController getSubMenuController()
	{
		return subMenuController;
	}
	
}//fim StoreSubMenuObject
