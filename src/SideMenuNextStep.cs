using UnityEngine;

public class SideMenuNextStep : MonoBehaviour {

    /// <summary>
    /// Static so other code can reach this side menu; set in Start.
    /// </summary>
    public static SideMenuManager instanceManager;
 
    /// <summary>
    /// Minha referência para a classe de controle do menu lateral.
    /// </summary>
    private SideMenuManager mySideMenu;

    void Start() {
        mySideMenu = GetComponent<SideMenuManager>();
        instanceManager = mySideMenu;
    }

    /// <summary>
    /// Opening the menu once advances the tutorial and removes this check.
    /// </summary>
    void Update() {
        if (mySideMenu.isOpened()) {
            TutorialManager.instance.nextStep();
            Destroy(this);
        }
    }

}
