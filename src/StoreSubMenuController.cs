/*
 * Second-level tab bar inside one store tab. Each button is paired with a StoreCategoryController,
 * and selecting a button highlights it and hands its category to StoreSystemController. Clicks are
 * ignored unless the owning StoreSubMenuObject is selected.
 */
using UnityEngine;
using UnityEngine.UI;
public class StoreSubMenuController : MonoBehaviour {

	public Image[] buttonsImage;
	public StoreCategoryController[] categoryController;
	public Color hitColor;

	private Color[] buttonsColor;
	private StoreSubMenuObject subMenuObject;

	/// <summary>
	/// Remembers the last chosen button, so selectSubMenu can select it again when this tab comes
	/// back. Start sets it to 0.
	/// </summary>
	private int indexSelected = 1;

	void Start () 
	{
		buttonsColor = new Color[buttonsImage.Length];
		for (int i=0;i<buttonsImage.Length;i++) {
			buttonsColor[i] = buttonsImage[i].color;
		}

		subMenuObject = GetComponent<StoreSubMenuObject> ();
		selectMenu (0);
	}//fim Start

	void selectMenu(int index)
	{
		for (int i=0;i<buttonsImage.Length;i++) {
			if(i == index)
			{
				buttonsImage[i].color = hitColor;

				// With an empty categoryController array no category is handed over. Otherwise the
				// array needs one entry per button.
				if(categoryController.Length > 0)
					StoreSystemController.instance.setCategoryController(categoryController[i], true);

				indexSelected = i;
			}
			else
			{
				buttonsImage[i].color = buttonsColor[i];
			}
		}
	}

	public void hitMenuButton(int index)
	{
		if (subMenuObject.isSelected ()) {
			selectMenu (index);
        }
            
    }//fim hitMenuButton

	public int getSelectedIndex()
	{
		if (indexSelected != -1)
            return indexSelected;
		return 0;
	}

}//fim StoreSubMenuController
