/*
 * Arranges up to six Text fields in a strip 632.2 wide and 72.2 tall by writing each field's
 * anchored position and size for the chosen LAYOUT_INFO_TEXT. Widths come in three sizes: full
 * (632.2), half (316.4, centred at x ±158.2) and third (210.4, centred near -208.8, -0.4 and 211),
 * with rows near y +18 and -18.
 */
using UnityEngine;
using UnityEngine.UI;

public class LayoutInfoText : MonoBehaviour {

	public Text leftTop;
	public Text leftBottom;
	public Text centerTop;
	public Text centerBottom;
	public Text rightTop;
	public Text rightBottom;
	private LAYOUT_INFO_TEXT actualLayout;
	
	public void setLayout(LAYOUT_INFO_TEXT layout){
		actualLayout = layout;
		updateLayout ();
	}
	
	public LAYOUT_INFO_TEXT getLayout(){
		return actualLayout;
	}
	
	/// <summary>
	/// A value with no case leaves every field where it was; Texts that a layout does not list keep
	/// their previous rect and are not hidden here.
	/// </summary>
	private void updateLayout(){
		switch (actualLayout) {
		case LAYOUT_INFO_TEXT.One:
			formatToOne();
			break;
		
		case LAYOUT_INFO_TEXT.Two:
			formatToTwo();
			break;
			
		case LAYOUT_INFO_TEXT.Two_One:
			formatToTwoOne();
			break;
			
		case LAYOUT_INFO_TEXT.Two_Two:
			formatToTwoTwo();
			break;
		
		case LAYOUT_INFO_TEXT.Two_Two_One:
			formatToTwoTwoOne();
			break;
			
		case LAYOUT_INFO_TEXT.Two_Two_Two:
			formatToTwoTwoTwo();
			break;
		}
	}
	
	/// <summary>
	/// Three columns in two rows; the right column is 36.9 tall, while the others are 36.1.
	/// </summary>
	private void formatToTwoTwoTwo(){
		setPosScale (leftTop, new Vector3 (-208.8f, 18.2f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (leftBottom, new Vector3 (-208.8f, -17.9f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (centerTop, new Vector3 (-0.4f, 18.2f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (centerBottom, new Vector3 (-0.4f, -17.9f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (rightTop, new Vector3 (211f, 18.2f, 0.0f), new Vector2(210.4f, 36.9f));
		setPosScale (rightBottom, new Vector3 (211f, -17.9f, 0.0f), new Vector2(210.4f, 36.9f));
	}
	
	/// <summary>
	/// Three tops; leftBottom and centerBottom are two half-width columns at x ±158.2 below them.
	/// </summary>
	private void formatToTwoTwoOne(){
		setPosScale (leftTop, new Vector3 (-208.8f, 18.2f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (leftBottom, new Vector3 (-158.2f, -17.5f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (centerTop, new Vector3 (-0.4f, 18.2f, 0.0f), new Vector2(210.4f, 36.1f));
		setPosScale (centerBottom, new Vector3 (158.2f, -17.5f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (rightTop, new Vector3 (211f, 18.2f, 0.0f), new Vector2(210.4f, 36.9f));
	}
	
	/// <summary>
	/// Two half-width columns at x ±158.2; centerBottom is put on the right, below centerTop.
	/// </summary>
	private void formatToTwoTwo(){
		setPosScale (leftTop, new Vector3 (-158.2f, 17.8f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (leftBottom, new Vector3 (-158.2f, -17.5f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (centerTop, new Vector3 (158.2f, 17.8f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (centerBottom, new Vector3 (158.2f, -17.5f, 0.0f), new Vector2(316.4f, 36.9f));
	}
	
	/// <summary>
	/// Two half-width tops, with leftBottom spanning the full width below them.
	/// </summary>
	private void formatToTwoOne(){
		setPosScale (leftTop, new Vector3 (-158.2f, 17.8f, 0.0f), new Vector2(316.4f, 36.9f));
		setPosScale (leftBottom, new Vector3 (0.0f, -17.5f, 0.0f), new Vector2(632.2f, 36.9f));
		setPosScale (centerTop, new Vector3 (158.2f, 17.8f, 0.0f), new Vector2(316.4f, 36.9f));
	}
	
	/// <summary>
	/// Two full-width rows, leftTop above leftBottom.
	/// </summary>
	private void formatToTwo(){
		setPosScale (leftTop, new Vector3 (0.0f, 17.8f, 0.0f), new Vector2(632.2f, 36.9f));
		setPosScale (leftBottom, new Vector3 (0.0f, -17.5f, 0.0f), new Vector2(632.2f, 36.9f));
	}
	
	/// <summary>
	/// leftTop alone fills both rows: 72.2 tall, which is 36.1 + 36.1.
	/// </summary>
	private void formatToOne(){
		setPosScale (leftTop, new Vector3 (0.0f, 0.0f, 0.0f), new Vector2(632.2f, 72.2f));
	}
	
	/// <summary>
	/// scale is written to sizeDelta, so it is a width and height in UI units, not a scale factor;
	/// a null Text here throws when its layout is applied.
	/// </summary>
	private void setPosScale(Text txt, Vector3 pos, Vector2 scale){
		txt.rectTransform.anchoredPosition3D = pos;
		txt.rectTransform.sizeDelta = scale;
	}
	
	

}
