/*
 * Builds a fixed pool of mission boxes once. Each time the mission step opens, it fills the first
 * entries with the stats for the chosen mode and map and hands their transforms to the drag menu.
 * MissionSceneManager calls setupSelecter before sliding the list in, then backStart and backEnd
 * around sliding it out. backEnd restores the items and reactivates hidden ones, so the pool is
 * whole for the next setup.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MissionSelecterController : MonoBehaviour {
    public static MissionSelecterController instance;
    public GameObject missionBoxPrefab;
    public RectTransform parentMissionBox;
    public Vector3 leftPosBox;
    public Vector3 centerPosBox;
    public Vector3 rightPosBox;

    public DragMenuMissionScene dragMenu;
    
    MissionProperties.MissionStats[] stats;
    List<MissionItemController> items;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        items = new List<MissionItemController>();
        // Pool size is maxNumberMissions; setupSelecter indexes items by stats index, so the stats
        // count must not exceed it.
        for (int a = 0; a < MissionStatsLoader.maxNumberMissions; a++)
        {
            //Instanciar o prefab de item de missao
            GameObject go = Instantiate(missionBoxPrefab) as GameObject;
            RectTransform rect = go.GetComponent<RectTransform>();
            // Assigning parent keeps the world transform, which can change the local scale under a
            // scaled canvas; copying the prefab's local scale below undoes that.
            rect.parent = parentMissionBox;
            //Ajusta sua posicao
            if (a == 0)
            {
                rect.anchoredPosition3D = leftPosBox;
            }
            else if (a == 1)
            {
                rect.anchoredPosition3D = centerPosBox;
            }
            else
            {
                rect.anchoredPosition3D = rightPosBox;
            }
            //Ajusta a escala
            rect.localScale = missionBoxPrefab.GetComponent<RectTransform>().localScale;
            items.Add(go.GetComponent<MissionItemController>());
        }
    }

    /// <summary>
    /// A mission is locked until the one before it is concluded, and index 0 never is; for example,
    /// index 3 opens only when stats[2] is concluded. Before any stats are loaded, every index
    /// counts as locked.
    /// </summary>
    public bool isMissionBlock(int index)
    {
        if (stats != null)
        {
            if (index == 0)
            {
                return false;
            }
            else
            {
                return !stats[index - 1].isConcluded();
            }
        }
        return true;
    }

    //Setar as configuraçoes do prefab para as infos da classe
    public void setupSelecter()
    {
        stats = MissionStatsLoader.getStatsMissionsByMapAndMode(MissionSceneManager.instance.getSelectGameMode(), MissionSceneManager.instance.getSelectGameMap());
        // Holds a page index, not an item index: with itemsPerPage 3 and the first unconcluded
        // mission at 4, it becomes 1. It stays at -1 until one is found.
        int firstNotConcluded = -1;
        dragMenu.draggableItems = new RectTransform[stats.Length];
        for (int a = 0; a < stats.Length; a++)
        {
            items[a].setMissionNumber(a + 1);
            items[a].setMissionStats(stats[a], a, stats[a].getMissionType());
            items[a].setupConfigs();
            dragMenu.draggableItems[a] = items[a].GetComponent<RectTransform>();
            if (firstNotConcluded == -1 && !stats[a].isConcluded())
            {
                firstNotConcluded = a / dragMenu.itemsPerPage;
            }
        }
        // Pool boxes beyond this mode and map's mission count are hidden until backEnd.
        for (int a = stats.Length; a < items.Count; a++){
            items[a].gameObject.SetActive(false);
        }
        // If every mission is concluded, the menu opens on the first page.
        if (firstNotConcluded == -1){
            firstNotConcluded = 0;
        }
        dragMenu.setup(firstNotConcluded);
    }

    public void backStart(){
        dragMenu.hideLeftPages();
        dragMenu.previousButton.gameObject.SetActive(false);
        dragMenu.nextButton.gameObject.SetActive(false);
    }
    
    public void backEnd(){
        for (int a = 0; a < stats.Length; a++)
        {
            items[a].setOriginalConfig();
        }
        for (int a = stats.Length; a < items.Count; a++)
        {
            items[a].gameObject.SetActive(true);
        }
        dragMenu.showLeftPages();
    }
}
