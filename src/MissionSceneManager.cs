/*
 * Drives a menu scene where the player picks a mode, then a map, then a mission, sliding and
 * fading one panel at a time between the three steps. Each step change runs as a coroutine chain:
 * the current panel animates out, the next one animates in, and only then does unlockAction reopen
 * input. A single flag, taken by canMakeAnyAction and given back by unlockAction, stops a second
 * back, next or store request from starting while a chain runs. actualSelecter records the current
 * step and moves as soon as a transition starts, not when it ends. MissionSelecterController reads
 * the chosen mode and map back from here when it builds the mission list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MissionSceneManager : MonoBehaviour{
    /// <summary>
    /// Steps of the selection flow in forward order: next moves one step down this list and back
    /// moves one step up.
    /// </summary>
    enum MISSION_SCENE_STATE {
        SelectMode, SelectMap, SelectMission
    }

    /// <summary>
    /// Set in Awake, so MissionSelecterController can read the chosen mode and map without holding
    /// a reference.
    /// </summary>
    public static MissionSceneManager instance;
    public Image fadePanel;
    public Color beginColor;
    public Color endColor;
    /// <summary>
    /// Seconds for the opening fade. With zero, the first frame divides a negative count by zero,
    /// alpha clamps to 0 and the fade ends in one frame; the slide durations below behave the same
    /// way, clamping to 1.
    /// </summary>
    public float timeFadePanel = 1.0f;
    //Configs para mode transition
    public RectTransform modeTransition;
    public Vector3 modeHidePos;
    public Vector3 modeShowPos;
    public float timeTransitionMode = 1.8f;
    public MaskableGraphic selectMode;
    public MaskableGraphic lineSelectMode;
    public Color modeHideColor;
    public Color modeShowColor;
    public GameObject selectModeScreen;
    //Configs para map transition
    public RectTransform mapTransition;
    /// <summary>
    /// Where the map panel starts when it comes in from the mode step, and where mapTransitionBack
    /// returns it, so the next entry from modes starts from the same spot.
    /// </summary>
    public Vector3 mapEnterPos;
    public Vector3 mapShowPos;
    /// <summary>
    /// Where the map panel goes when moving on to missions; mapTransitionReEnter starts from here
    /// when coming back.
    /// </summary>
    public Vector3 mapExitPos;
    public float timeTransitionMap = 1.8f;
    public MaskableGraphic selectMap;
    public MaskableGraphic lineSelectMap;
    public Color mapHideColor;
    public Color mapShowColor;
    public GameObject selectMapScreen;
    public MapSelecterController mapSelecter;
    //Config para mission transition
    public RectTransform missionTransition;
    public Vector3 missionShowPos;
    public Vector3 missionHidePos;
    /// <summary>
    /// Target used only after a mission is picked, in place of missionHidePos, over
    /// timeTransitionMissionSelected seconds.
    /// </summary>
    public Vector3 missionHideTopPos;
    public float timeTransitionMission = 1.8f;
    public float timeTransitionMissionSelected = 3.0f;
    public MaskableGraphic missionSelect;
    public MaskableGraphic lineMissionSelect;
    public Color missionHideColor;
    public Color missionShowColor;
    public GameObject selectMissionScreen;
    public MissionSelecterController missionSelecter;
    //Sound
    public ApplyVolumeSound backgroundSound;
    public ApplyVolumeSound buttonSound;
    public ApplyVolumeSound selectMissionSound;
    /// <summary>
    /// Only blockTouchs turns this on; nothing in this class turns it off again.
    /// </summary>
    public GameObject blockPanel;

    //Estado Operacional da Cena
    MISSION_SCENE_STATE actualSelecter;

    //Variaveis de estado do jogo
    MissionProperties.GameModeType selectGameMode;
    MissionProperties.GameMapType selectGameMap;
    MissionProperties.MissionTypes selectGameMission;

    //Blocks para ações que necessitam de transição
    bool canMakeAction = true;

    void Awake()
    {
        // The opening chain holds the lock, so Escape and button presses are ignored until the
        // fade and the first mode slide have both finished.
        instance = this;
        //Primeiro abrir tela de modos de missão
        StartCoroutine(firstOpenMissionScene());
    }

    void Start()
    {
        AdvertisingFactory.getInstance().getOperation().showVideo();
        AdvertisingFactory.getInstance().getOperation().showInstersticial();
        AdvertisingFactory.getInstance().getOperation().showBanner();
        backgroundSound.playAudio(2);
    }

    void Update()
    {
        // In Unity, KeyCode.Escape also fires for the Android back button; back() ignores it while
        // a transition holds the lock.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            back();
        }
    }

    //Rotina para sumir painel preto
    IEnumerator panelFadeOut()
    {
        // Alpha runs from 1 down to 0 over timeFadePanel, and Lerp(endColor, beginColor, alpha)
        // starts the panel at beginColor and ends at endColor. With 1.0 s and 0.25 s elapsed,
        // alpha is 0.75, so the colour is three quarters of the way toward beginColor.
        fadePanel.gameObject.SetActive(true);
        float alpha = 1.0f;
        float countTime = timeFadePanel;
        while (alpha > 0.0f)
        {
            countTime -= Time.deltaTime;
            alpha = countTime / timeFadePanel;
            if (alpha < 0.0f)
            {
                alpha = 0.0f;
            }
            fadePanel.color = Color.Lerp(endColor, beginColor, alpha);
            yield return null;
        }
        // The panel is destroyed once transparent, so this coroutine can run only once per scene
        // load.
        Destroy(fadePanel.gameObject);
    }
    /*Rotina para mostrar tela de modos */
    IEnumerator modeTransitionShow()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        // Each show or hide routine first snaps its panel to the start pose, so it animates from a
        // known place whatever state it was left in.
        modeTransition.anchoredPosition3D = modeHidePos;
        selectMode.color = modeHideColor;
        lineSelectMode.color = modeHideColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            // Progress is elapsed time over duration, clamped to 1. With timeTransitionMode 1.8
            // and 0.9 s elapsed, alpha is 0.5 and the panel sits halfway between modeHidePos and
            // modeShowPos. The loop yields once at exactly 1, then ends.
            alpha = countTime / timeTransitionMode;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            modeTransition.anchoredPosition3D = Vector3.Lerp(modeHidePos, modeShowPos, alpha);
            selectMode.color = Color.Lerp(modeHideColor, modeShowColor, alpha);
            // The underline copies the label colour each frame so both fade together.
            lineSelectMode.color = selectMode.color;
            yield return null;
        }
    }
    //Rotina para esconder tela de modos
    IEnumerator modeTransitionHide()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        // Mirror of modeTransitionShow: moves from modeShowPos back to modeHidePos while the
        // colour goes to modeHideColor.
        modeTransition.anchoredPosition3D = modeShowPos;
        selectMode.color = modeShowColor;
        selectMode.color = modeShowColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMode;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            modeTransition.anchoredPosition3D = Vector3.Lerp(modeShowPos, modeHidePos, alpha);
            selectMode.color = Color.Lerp(modeShowColor, modeHideColor, alpha);
            lineSelectMode.color = selectMode.color;
            yield return null;
        }
    }
    /*Rotina para mostrar tela de mapa */
    IEnumerator mapTransitionEnter()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        mapTransition.anchoredPosition3D = mapEnterPos;
        selectMap.color = mapHideColor;
        lineSelectMap.color = mapHideColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMap;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            mapTransition.anchoredPosition3D = Vector3.Lerp(mapEnterPos, mapShowPos, alpha);
            selectMap.color = Color.Lerp(mapHideColor, mapShowColor, alpha);
            lineSelectMap.color = selectMap.color;
            yield return null;
        }
    }
    //Rotina para esconder tela de mapas para esquerda
    IEnumerator mapTransitionExit()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        mapTransition.anchoredPosition3D = mapShowPos;
        selectMap.color = mapShowColor;
        lineSelectMap.color = mapShowColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMap;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            // Leaves toward mapExitPos; used when moving forward to the mission list.
            mapTransition.anchoredPosition3D = Vector3.Lerp(mapShowPos, mapExitPos, alpha);
            selectMap.color = Color.Lerp(mapShowColor, mapHideColor, alpha);
            lineSelectMap.color = selectMap.color;
            yield return null;
        }
    }
    //Rotina para esconder tela de mapas para direita
    IEnumerator mapTransitionBack()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        mapTransition.anchoredPosition3D = mapShowPos;
        selectMap.color = mapShowColor;
        lineSelectMap.color = mapShowColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMap;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            // Leaves back toward mapEnterPos; used when returning to modes or going to the store
            // from the map step.
            mapTransition.anchoredPosition3D = Vector3.Lerp(mapShowPos, mapEnterPos, alpha);
            selectMap.color = Color.Lerp(mapShowColor, mapHideColor, alpha);
            lineSelectMap.color = selectMap.color;
            yield return null;
        }
    }
    //Rotina para mapa mostrar
    IEnumerator mapTransitionReEnter()
    {
        float alpha = 0.0f;
        float countTime = 0.0f;
        mapTransition.anchoredPosition3D = mapExitPos;
        selectMap.color = mapHideColor;
        lineSelectMap.color = mapHideColor;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMap;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            // Comes back in from mapExitPos, reversing mapTransitionExit, when returning from the
            // mission list.
            mapTransition.anchoredPosition3D = Vector3.Lerp(mapExitPos, mapShowPos, alpha);
            selectMap.color = Color.Lerp(mapHideColor, mapShowColor, alpha);
            lineSelectMap.color = selectMap.color;
            yield return null;
        }
    }
    //Rotina para dar transição para tela de certa missao
    IEnumerator missionTransitionShow()
    {
        // Loads the stats for the chosen mode and map and fills the list before the slide, so the
        // content is in place once it becomes visible.
        missionSelecter.setupSelecter();
        missionTransition.anchoredPosition3D = missionHidePos;
        missionSelect.color = missionHideColor;
        lineMissionSelect.color = missionSelect.color;
        float alpha = 0.0f;
        float countTime = 0.0f;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMission;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            missionTransition.anchoredPosition3D = Vector3.Lerp(missionHidePos, missionShowPos, alpha);
            missionSelect.color = Color.Lerp(missionHideColor, missionShowColor, alpha);
            lineMissionSelect.color = missionSelect.color;
            yield return null;
        }

    }
    //Rotina para dar transição para tela de volta de certa missao
    IEnumerator missionTransitionHide()
    {
        // backStart hides the drag pages and arrows before the slide; backEnd afterwards restores
        // the items so the next setupSelecter starts from their original state.
        missionSelecter.backStart();
        missionTransition.anchoredPosition3D = missionShowPos;
        missionSelect.color = missionShowColor;
        lineMissionSelect.color = missionSelect.color;
        float alpha = 0.0f;
        float countTime = 0.0f;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            alpha = countTime / timeTransitionMission;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            missionTransition.anchoredPosition3D = Vector3.Lerp(missionShowPos, missionHidePos, alpha);
            missionSelect.color = Color.Lerp(missionShowColor, missionHideColor, alpha);
            lineMissionSelect.color = missionSelect.color;
            yield return null;
        }
        missionSelecter.backEnd();
    }
    //Rotina para esconder missao selecionada
    IEnumerator missionTransitionHideTop()
    {
        missionSelecter.backStart();
        missionTransition.anchoredPosition3D = missionShowPos;
        missionSelect.color = missionShowColor;
        lineMissionSelect.color = missionSelect.color;
        float alpha = 0.0f;
        float countTime = 0.0f;
        while (alpha < 1.0f)
        {
            countTime += Time.deltaTime;
            // Uses the longer timeTransitionMissionSelected (3.0 by default) and ends at
            // missionHideTopPos.
            alpha = countTime / timeTransitionMissionSelected;
            if (alpha > 1.0f)
            {
                alpha = 1.0f;
            }
            missionTransition.anchoredPosition3D = Vector3.Lerp(missionShowPos, missionHideTopPos, alpha);
            missionSelect.color = Color.Lerp(missionShowColor, missionHideColor, alpha);
            lineMissionSelect.color = missionSelect.color;
            yield return null;
        }
        missionSelecter.backEnd();
    }
    //Rotina para dar transição de modo para mapa
    IEnumerator modeToMapTransition()
    {
        yield return StartCoroutine(modeTransitionHide());
        // Refreshed between the two halves, while neither the mode panel nor the map panel is on
        // screen.
        mapSelecter.refresh();
        yield return StartCoroutine(mapTransitionEnter());
        // Input reopens only after both halves have finished.
        unlockAction();
    }
    //Rotina para dar o contrario
    IEnumerator mapToModeTransition()
    {
        yield return StartCoroutine(mapTransitionBack());
        yield return StartCoroutine(modeTransitionShow());
        unlockAction();
    }
    //Rotina para dar transição de mapa para missao
    IEnumerator mapToMissionTransition()
    {
        yield return StartCoroutine(mapTransitionExit());
        yield return StartCoroutine(missionTransitionShow());
        unlockAction();
    }
    //Rotina para contrario de mapa para missao
    IEnumerator missionToMapTransition()
    {
        yield return StartCoroutine(missionTransitionHide());
        mapSelecter.refresh();
        yield return StartCoroutine(mapTransitionReEnter());
        unlockAction();
    }
    //Rotina para transição da missao para o jogo
    IEnumerator missionSelectedTransition()
    {
        // Calls no unlockAction, so after a mission is picked the scene stays locked.
        yield return StartCoroutine(missionTransitionHideTop());
    }

    //Rotina para primeiro mostrar a tela de modos de missao
    IEnumerator firstOpenMissionScene()
    {
        // The flag starts true, so on the first open this check succeeds and takes the lock.
        if (canMakeAnyAction())
        {
            yield return StartCoroutine(panelFadeOut());
            yield return StartCoroutine(modeTransitionShow());
            unlockAction();
        }
    }
    //Rotina para voltar para menu principal
    IEnumerator backToMenu()
    {
        // The music stop gets the same duration as the mode slide that follows.
        backgroundSound.stopAudio(timeTransitionMode);
        yield return StartCoroutine(modeTransitionHide());
        // Opens the loading dialog with the main menu scene index; the lock is not given back,
        // since the scene is being left.
        DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.MAIN_MENU);
    }
    //Rotina para entrar na tela de loja
    IEnumerator backToStore()
    {
        if (canMakeAnyAction())
        {
            // Tells the store which screen to return to before leaving.
            StoreMenuController.setTypeReturn(TypeStoreReturn.SELECT_MISSION);
            backgroundSound.stopAudio(timeTransitionMode);
            // Hides whichever panel is showing; the map step leaves through mapTransitionBack,
            // toward mapEnterPos.
            switch (actualSelecter)
            {
                case MISSION_SCENE_STATE.SelectMode:
                    yield return StartCoroutine(modeTransitionHide());
                    break;
                case MISSION_SCENE_STATE.SelectMap:
                    yield return StartCoroutine(mapTransitionBack());
                    break;
                case MISSION_SCENE_STATE.SelectMission:
                    yield return StartCoroutine(missionTransitionHide());
                    break;
            }
            DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.STORE_MENU);
        }
    }
    //Bloquear e desbloquear acoes
    public bool canMakeAnyAction()
    {
        // Test-and-set: returns the previous flag and always leaves it false, so of two calls in a
        // row only the first gets true. A caller that gets true must later call unlockAction or
        // leave the scene.
        bool result = canMakeAction;
        canMakeAction = false;
        return result;
    }
    public void unlockAction()
    {
        canMakeAction = true;
    }

    //Métodos Auxiliares
    public void back()
    {
        if (canMakeAnyAction())
        {
            // actualSelecter changes right after the coroutine starts, so during the slide it
            // already names the destination step.
            switch (actualSelecter)
            {
                case MISSION_SCENE_STATE.SelectMode:
                    StartCoroutine(backToMenu());
                    break;
                case MISSION_SCENE_STATE.SelectMap:
                    StartCoroutine(mapToModeTransition());
                    actualSelecter = MISSION_SCENE_STATE.SelectMode;
                    break;
                case MISSION_SCENE_STATE.SelectMission:
                    StartCoroutine(missionToMapTransition());
                    actualSelecter = MISSION_SCENE_STATE.SelectMap;
                    break;
            }
        }
    }

    public void next(){
        if (canMakeAnyAction())
        {
            switch (actualSelecter)
            {
                case MISSION_SCENE_STATE.SelectMode:
                    StartCoroutine(modeToMapTransition());
                    actualSelecter = MISSION_SCENE_STATE.SelectMap;
                    break;
                case MISSION_SCENE_STATE.SelectMap:
                    StartCoroutine(mapToMissionTransition());
                    actualSelecter = MISSION_SCENE_STATE.SelectMission;
                    break;
                case MISSION_SCENE_STATE.SelectMission:
                    // There is no next from the mission list: the lock is given back at once.
                    unlockAction();
                    break;
            }
        }
    }

    /// <summary>
    /// The setters only store the choice; setupSelecter reads mode and map through the getters when
    /// the mission list opens.
    /// </summary>
    public void setGameMode(MissionProperties.GameModeType type)
    {
        selectGameMode = type;
    }

    public void setGameMap(MissionProperties.GameMapType type)
    {
        selectGameMap = type;
    }

    public void setGameMissionType(MissionProperties.MissionTypes type)
    {
        selectGameMission = type;
    }

    /// <summary>
    /// Unlike setGameMissionType, this also starts the leaving transition, without taking the lock
    /// first.
    /// </summary>
    public void setGameMission(MissionProperties.MissionTypes type)
    {
        selectGameMission = type;
        StartCoroutine(missionSelectedTransition());
    }

    public MissionProperties.GameModeType getSelectGameMode()
    {
        return selectGameMode;
    }

    public MissionProperties.GameMapType getSelectGameMap()
    {
        return selectGameMap;
    }

    public MissionProperties.MissionTypes getSelectGameMission()
    {
        return selectGameMission;
    }

    public void playButtonSound()
    {
        buttonSound.playAudio();
    }

    public void blockTouchs(){
        blockPanel.SetActive(true);
    }

    public void onClickStore()
    {
        // Set before backToStore runs, whether or not that coroutine then gets the lock.
        SceneLoadFunctions.existDialog = true;
        StartCoroutine(backToStore());
    }
}
