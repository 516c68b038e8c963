/*
 * Switches the achievement screen between its achievement list and its statistics tab. A tab press
 * first undoes the current tab with disableMenu, changes selectSubMenu, then applies the new tab
 * with enableMenu, which colours the tab buttons and shows the matching content; pressing the tab
 * that is already selected does nothing. Start opens on the achievement tab with the stats menu
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ACHIEVEMENT_SUB_MENU{
    Achievement,
    Stats
}

public class SubMenuController : MonoBehaviour {

    private ACHIEVEMENT_SUB_MENU selectSubMenu = ACHIEVEMENT_SUB_MENU.Achievement;
    public Image achievementImg, statsImg;
    public Color pressButtonColor, unpressButtonColor;
    public DragObjectsList achievementDrag;
    public GameObject statsMenu, nextButton, previousButton,allAchievments;

    private void Start()
    {
        selectSubMenu = ACHIEVEMENT_SUB_MENU.Achievement;

        // The list is turned off first, then enableMenu turns it back on through its flag.
        achievementDrag.setEnableList(false,false);
        statsMenu.SetActive(false);

        enableMenu();
    }

    //Funções
    public void enableMenu() {
        switch (selectSubMenu) { 
            case ACHIEVEMENT_SUB_MENU.Achievement:
                achievementImg.color = pressButtonColor;
                statsImg.color = unpressButtonColor;

                achievementDrag.setEnableListFlag(true);
                allAchievments.SetActive(true);
                // The next and previous buttons belong to the achievement tab; disableMenu leaves
                // them alone and the stats case of enableMenu hides them.
                nextButton.SetActive(true);
                previousButton.SetActive(true);
                break;
            case ACHIEVEMENT_SUB_MENU.Stats:
                statsImg.color = pressButtonColor;
                achievementImg.color = unpressButtonColor;

                statsMenu.SetActive(true);
                nextButton.SetActive(false);
                previousButton.SetActive(false);
                break;
        }
    }

    public void disableMenu() {
        switch (selectSubMenu)
        {
            case ACHIEVEMENT_SUB_MENU.Achievement:
                achievementImg.color = unpressButtonColor;

                achievementDrag.setEnableListFlag(false);
                allAchievments.SetActive(false);
                break;
            case ACHIEVEMENT_SUB_MENU.Stats:
                statsImg.color = unpressButtonColor;

                statsMenu.SetActive(false);
                break;
        }
    }

    public void achievementButtonPress() {
        if (selectSubMenu != ACHIEVEMENT_SUB_MENU.Achievement)
        {
            disableMenu();
            selectSubMenu = ACHIEVEMENT_SUB_MENU.Achievement;
            enableMenu();

            // After switching back, the list jumps to the first rewardable achievement.
            achievementDrag.selectFirstRewardable();
        }
    }

    public void statsButtonPress()
    {
        if (selectSubMenu != ACHIEVEMENT_SUB_MENU.Stats)
        {
            disableMenu();
            selectSubMenu = ACHIEVEMENT_SUB_MENU.Stats;
            enableMenu();

            if (StatsManager.instance != null){
                // Stats are read only in loadStats, so they are reloaded every time the tab opens.
                StatsManager.instance.loadStats();
            }
        }
    }

    /// <summary>
    /// Reopening from the main menu refreshes whichever tab is open without changing it.
    /// </summary>
    public void onClickAchievmentMainMenuButton() {
        if (selectSubMenu == ACHIEVEMENT_SUB_MENU.Stats){
            if (StatsManager.instance != null){
                StatsManager.instance.loadStats();
            }
        }else if (selectSubMenu == ACHIEVEMENT_SUB_MENU.Achievement){
            achievementDrag.selectFirstRewardable();
        }
    }
}
