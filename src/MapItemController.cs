/*
 * Drives one map button. It shows the map's translated name and reacts to clicks according to its
 * state. On refresh it shows how many missions of the selected game mode are concluded on this
 * map. A NORMAL click stores the map in MissionSceneManager and advances, while COMING_SOON and
 * BLOCKED only show a notification.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapItemController : MonoBehaviour {
    public enum MISSION_STATE { NORMAL, DISABLED,  COMING_SOON, BLOCKED };

    public MissionProperties.GameMapType mapType;
    public Text missionCount;
    public Text mapName;
    public TRANSLATABLE_TERMS mapNameTerm;
    public GameObject completedtag;
    public MISSION_STATE state;

    // -------------- Start & Init

    private void Start()
    {
        mapName.text = TranslatorFactory.getTranslater().getTerm(mapNameTerm);
    }

    // -------------- Public functions

    public void clickMap()
    {
        // DISABLED has no case, so clicking a disabled map does nothing.
        switch (state)
        {
            case MISSION_STATE.NORMAL:
                MissionSceneManager.instance.setGameMap(mapType);
                MissionSceneManager.instance.next();
                break;
            case MISSION_STATE.COMING_SOON:
                DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Map_Coming_Soon), null);
                break;
            case MISSION_STATE.BLOCKED:
                DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Map_Block_Play_Previous_Map), null);
                break;
        }
    }


    public void refresh()
    {
        MissionProperties.GameModeType modeSelected = MissionSceneManager.instance.getSelectGameMode();

        int count = MissionStatsLoader.getCountConcludedMissionByMapAndMode(modeSelected, mapType);
        int maxCount = MissionStatsLoader.getCountMissionsByMapAndMode(modeSelected, mapType);

        // Shows concluded over total: 3 of 5 reads 3/5 and leaves the completed tag hidden. 5/5
        // shows the tag, and so does 0/0, since 0 >= 0.
        missionCount.text = count + "/" + maxCount;

        if (count >= maxCount)
        {
            completedtag.SetActive(true);
        }
        else
        {
            completedtag.SetActive(false);
        }
    }


}
