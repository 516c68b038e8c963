/*
 * Slides one RectTransform holding the menus between a main, a settings and an achievement
 * position, fading those menus in or out. Each Transition method sets from and to, resets alpha
 * and raises transition. Update then advances alpha every frame and lerps the position until alpha
 * reaches 1. At that point it runs pending work, such as deactivating the achievement menu or
 * showing the banner ad. Escape steps back from the current menu, or quits from the main one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TransitionMenu : MonoBehaviour {

    public float posXSettingMenu;
    public float posYSettingMenu;
    public RectTransform menus;
    public MenuFade fadeMainMenuClass;
    public MenuFade fadeAchievementMenu;
    /// <summary>
    /// Fraction of the slide covered per second; with 2 a transition lasts about half a second.
    /// </summary>
    public float velocityTransition = 2.0f;
    public SyncronizedSettings syncSettings;
    public Button saveButton;
    public Button returnButton;


	// Atributos locais -----------

	private bool transition = false;
    private Vector3 mainMenu;
    private Vector3 settingMenu;
    private Vector3 selectMode;
    private Vector3 selectMap;
    private Vector3 achievementMenu;
    private Vector3 from;
    private Vector3 to;
    private float alpha;
    private SELECTED_MENU menuSelected;
    /// <summary>
    /// When set, menuToActivateDeactivate is turned off once the slide ends rather than when it
    /// starts, so its fade out stays visible.
    /// </summary>
    private bool deactivateFromMenu = false;
    private GameObject menuToActivateDeactivate = null;
    /// <summary>
    /// Shows the banner only after a slide back to the main menu finishes; slides away from the
    /// main menu hide it at once.
    /// </summary>
    private bool showBannerAds = false;


	// -------------- Start & Init
	private void Start ()
    {
        // All targets come from the starting position: settings at x = posX, achievement at y =
        // posY, selectMode at x = −posX and selectMap at (−posX, posY). E.g. a start of (0, 0)
        // with posX 800 and posY 600 gives settings (800, 0) and achievement (0, 600).
        mainMenu = menus.anchoredPosition3D;
        settingMenu = menus.anchoredPosition3D;
        settingMenu.x = posXSettingMenu;
        selectMode = menus.anchoredPosition3D;
        selectMode.x = posXSettingMenu * -1;
        selectMap = menus.anchoredPosition3D;
        selectMap.y = posYSettingMenu;
        selectMap.x = posXSettingMenu * -1;
        achievementMenu = menus.anchoredPosition3D;
        achievementMenu.y = posYSettingMenu;
        // Save and return start non-interactive; only the settings view enables them.
        lockButtonsClick();
        menuSelected = SELECTED_MENU.Main_Menu;
    }


	// -------------- Update

	private void Update ()
    {
        if (transition)
        {
            alpha += Time.deltaTime * velocityTransition;

            // Clamps to exactly 1 so the Lerp below places the menus exactly on the target in the
            // last frame.
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
                transition = false;

                if (deactivateFromMenu)
                {
                    menuToActivateDeactivate.SetActive(false);
                    deactivateFromMenu = false;
                    menuToActivateDeactivate = null;
                }
                if (showBannerAds)
                {
                    showBannerAds = false;
                    AdvertisingFactory.getInstance().getOperation().showBanner();
                }
            }

            menus.anchoredPosition3D = Vector3.Lerp(from, to, alpha);
        }

        // Escape is ignored until the store tutorial is marked done, and it is checked even while
        // a slide is running.
        if (Input.GetKeyDown(KeyCode.Escape) && SGBD.getMetadata().getStoreTutorialDone())
        {
            escapeButtonClick();
        }

    }


	// -------------- Pulic functions

	public void TransitionToSettings ()
    {
        fadeMainMenuClass.executeFadeOut();
        alpha = 0;
        transition = true;
        from = mainMenu;
        to = settingMenu;
        unlockButtonsClick();
        menuSelected = SELECTED_MENU.Config_Menu;
        showBannerAds = false;
        AdvertisingFactory.getInstance().getOperation().hideBanner();
    }

    public void TransitionToMainMenu ()
    {
        fadeMainMenuClass.executeFadeIn();
        alpha = 0;
        transition = true;
        to = mainMenu;
        // Always starts from the settings position, making this the way back from settings.
        from = settingMenu;
        lockButtonsClick();
        menuSelected = SELECTED_MENU.Main_Menu;
        showBannerAds = true;
    }

    public void TransitionMainMenuToAchievementMenu ()
    {
        // The achievement menu is activated before its fade in. Any pending deactivation is
        // cancelled, so an unfinished return slide cannot switch it off.
        fadeAchievementMenu.gameObject.SetActive(true);
        fadeMainMenuClass.executeFadeOut ();
        fadeAchievementMenu.executeFadeIn();
        alpha = 0;
        transition = true;
        from = mainMenu;
        to = achievementMenu;
        menuSelected = SELECTED_MENU.Achieviment_Menu;
        deactivateFromMenu = false;
        menuToActivateDeactivate = null;
        showBannerAds = false;
        AdvertisingFactory.getInstance().getOperation().hideBanner();
    }

    public void TransitionAchievementMenuToMainMenu()
    {
        fadeMainMenuClass.executeFadeIn();
        fadeAchievementMenu.executeFadeOut();
        alpha = 0;
        // The achievement menu is switched off only when the slide ends, after its fade out has
        // had time to run.
        deactivateFromMenu = true;
        menuToActivateDeactivate = fadeAchievementMenu.gameObject;
        transition = true;
        to = mainMenu;
        from = achievementMenu;
        menuSelected = SELECTED_MENU.Main_Menu;
        showBannerAds = true;
    }


	// -------------- Local functions

	private void lockButtonsClick ()
    {
        saveButton.interactable = false;
        returnButton.interactable = false;
    }

    private void unlockButtonsClick ()
    {
        saveButton.interactable = true;
        returnButton.interactable = true;
    }

    private void escapeButtonClick()
    {
        switch (menuSelected)
        {
            case SELECTED_MENU.Main_Menu:
                SceneLoadFunctions.instance.quitGame();
                break;
            case SELECTED_MENU.Config_Menu:
                TransitionToMainMenu();
                // Leaving the settings view with Escape also resets the settings elements through
                // syncSettings.
                syncSettings.resetValuesElements();
                break;
            case SELECTED_MENU.Achieviment_Menu:
                // Escape does not leave the achievement menu while a dialog exists.
                if (!SceneLoadFunctions.existDialog)
                {
                    TransitionAchievementMenuToMainMenu();
                }
                break;
        }
    }

    public void loadingSelectMission ()
    {
        // Until the history tutorial is done, the Ingriville tutorial mission loads directly
        // instead of the mission selection scene.
        if (!SGBD.getMetadata().getHistoryGameTutorialDone ())
        {
            LoadingMissionManager.loadMission (
                MissionStatsLoader.getMissionName(MissionProperties.GameModeType.History, MissionProperties.GameMapType.Ingriville, MissionProperties.MissionTypes.INGRIVILLE_TUTORIAL), false);
            DIALOG_BOX.SHOW_LOADING_DIALOG();
        } else {
            DIALOG_BOX.SHOW_LOADING_DIALOG ("mission_scene");
        }
    }
}
