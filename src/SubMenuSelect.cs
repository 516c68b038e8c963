/*
 * Switches a settings screen between its Sound, Graphics/Video, Controls and About tabs. Start
 * shows the tab given by subMenuSelected, and the four public select methods route to the same
 * selectSubMenu. Each call tints the chosen tab image with selectedColor and the other three with
 * deselectedColor, shows the matching PanelController and hides the other three, so exactly one
 * panel is shown after any handled call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Config;

public class SubMenuSelect : MonoBehaviour {

    /// <summary>
    /// Only read by Start for the first tab; later selections do not update it.
    /// </summary>
    public SETTINGS_SUBMENU subMenuSelected;

    public Color selectedColor;
    public Color deselectedColor;
    public Image soundImg;
    public Image graphicsImg;
    public Image controlsImg;
    public Image aboutImg;
    public PanelController soundPanel;
    public PanelController graphicsPanel;
    public PanelController controlsPanel;
    public PanelController aboutPanel;

    // Use this for initialization
    void Start () {
        // Running this in Start puts every tab image and panel into a matching state, whatever
        // state they were saved in within the scene.
        selectSubMenu(subMenuSelected);
	}

    private void selectSubMenu(SETTINGS_SUBMENU sub)
    {        
        // A SETTINGS_SUBMENU value outside these four cases leaves every image and panel
        // unchanged.
        switch (sub)
        {
            case SETTINGS_SUBMENU.Sound:                
                soundImg.color = selectedColor;
                graphicsImg.color = deselectedColor;
                controlsImg.color = deselectedColor;
                aboutImg.color = deselectedColor;
                soundPanel.showPanel();
                graphicsPanel.hidePanel();
                controlsPanel.hidePanel();
                aboutPanel.hidePanel();
            break;
            case SETTINGS_SUBMENU.Graphics_Video:
                graphicsImg.color = selectedColor;
                soundImg.color = deselectedColor;
                controlsImg.color = deselectedColor;
                aboutImg.color = deselectedColor;
                graphicsPanel.showPanel();
                soundPanel.hidePanel();
                controlsPanel.hidePanel();
                aboutPanel.hidePanel();
            break;
            case SETTINGS_SUBMENU.Controls:
                controlsImg.color = selectedColor;
                soundImg.color = deselectedColor;
                graphicsImg.color = deselectedColor;
                aboutImg.color = deselectedColor;
                controlsPanel.showPanel();
                soundPanel.hidePanel();
                graphicsPanel.hidePanel();
                aboutPanel.hidePanel();
            break;
            case SETTINGS_SUBMENU.About:
                aboutImg.color = selectedColor;
                soundImg.color = deselectedColor;
                graphicsImg.color = deselectedColor;
                controlsImg.color = deselectedColor;
                aboutPanel.showPanel();
                soundPanel.hidePanel();
                graphicsPanel.hidePanel();
                controlsPanel.hidePanel();
            break;
        }
    }

    public void selectSound()
    {
        this.selectSubMenu(SETTINGS_SUBMENU.Sound);
    }

    public void selectGraphics()
    {
        this.selectSubMenu(SETTINGS_SUBMENU.Graphics_Video);
    }

    public void selectControls()
    {
        this.selectSubMenu(SETTINGS_SUBMENU.Controls);
    }

    public void selectAbout()
    {
        this.selectSubMenu(SETTINGS_SUBMENU.About);
    }
}
