using System.Collections.Generic;
using System;
using ObvoZaPersist;
using GALRORAProfile;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Classe principal do controle do jogo
/// </summary>
public class SceneController : MonoBehaviour
{
    // Variavel de controle que guarda a taxa de tempo do relogio. EX. caso 1, 1 segundo passara pro sistema em 1 segundo no relogio
    public float amountClockSecond = 1f;
    public GAME_MODE mode;

    public static SceneController instance;

    private bool running;

    // instancia do DialogMessage
    public GameObject dialog;

    // botao para pesquisar area
    public GameObject button_search;
    public GameObject messageDied;

    public GameObject inventory;
    private InventoryHandler currentInventory;

    // vida
    public ProgressBar lifeProgressStats;

    // tempo
    public Text timeStatsText;

    // ouro
    public Text goldStatsText;

    // pontos
    public Text scoreStatsText;

    // kill
    public Text killedZombieStatsText;

    [HideInInspector]
    public Vector3 parentPosition = Vector3.zero;
    [HideInInspector]
    public Quaternion parentRotation = Quaternion.identity;
    [HideInInspector]
    public bool enable = true;

    // atributos de incremento das estatisticas

    //taxa de regeneração da barreira
    public float goldPerRepairBarrierLife = 0.33f;
    public float scorePerRepairBarrierLife = 0.5f;

    // incremento de ouro por vida salva
    public float lifeGoldPerPersonLifeSaved = 5f;



    // camera
    private Camera mainCamera;


    // lista de todolos os itens
    private LinkedList<ItemSceneBase> itens;

    public SceneStats stats;

    private float currClock = 0f;

    // perfil do jogador
    public UserProfile profile;

    // itens de achivement
    private Dictionary<AchievementItemClassEnum, AchievementItem> achievementItems;

    // dialogo atual
    private GameDialog currentDialog;

    private byte gamePaused = 0;

    // variável de controle de que diz se atualizar os dados de stats da tela
    private bool updateUIStatsInNextFrame = false;

    public float maxSecondsToFinalizeScene;
    private float currentSecondsToFinalizeScene;

    [HideInInspector]
    public bool updateUIStatsIncrementLife = false;

    [HideInInspector]
    public bool updateUIStatsIncrementGold = false;

    [HideInInspector]
    public bool updateUIStatsIncrementScore = false;

    [HideInInspector]
    public bool updateUIStatsIncrementDeadZombies = false;

    [HideInInspector]
    public bool updateUIStatsIncrementItemsDuration = false;

    [HideInInspector]
    public bool hasSearchButtonInScene = false;


    public enum SAVE_MODE : int { NORMAL = 0, RESTART, MISSION, EXIT, OUT_TIME, DEAD };
    public SAVE_MODE saveMode = SAVE_MODE.NORMAL;

    // ==================================
    // GUI NOTIFICATIONS
    // ==================================
    public GameObject moveAnalog;
    public GameObject shotAnalog;
    public GameObject sideMenu;
    public GameObject pauseMenu;
    public GameObject resultDialog;
    public GameObject missionFailedDialog;
    // ==== FIM ====

    // ==================================
    // MISSION VARIABLES
    // ==================================
    public MissionProperties.MissionTypes missionType = MissionProperties.MissionTypes.MISSION_BASIC;
    private MissionProperties.MissionStats statsMission;

    // ==================================
    // SHOT COLLIDERS ANIMATIONS
    // ==================================
    public GameObject shotExplosionParticle;
    public GameObject bulletCollisionParticle;
    // ==== FIM ====

    // ==================================
    // INDICATION DIALOGS
    // ==================================
    public GameObject concludedObjectiveDialog;
    // ==== FIM ====

	
		//Indicator visual para informar que está sendo pressionado a barra de progresso
		public GameObject pushedProgress;
    // ==================================
    // DEFENSIVE ATTACK BARRIER SYSTEM
    // ==================================
    public GameObject DefensiveAttackBarrierSystemPrefab;
    private DABSManager DabsIntance;
    // ==================================
    // ZOMBIE MOVIMENT SOUNDS
    // ==================================
    public GameObject zombieSoundsManagerPrefab;
    private ZombieSoundsManager zombiesSoundsInstance;

    public GameObject fpsSystem;

    // incrementador da quantidade de conquistas desbloqueadas para deixar em memoria
    private byte countUnlockAchievement;

    // Tamanho maximo de vida
    public static float maxLife = 100f;

    public bool getRunning()
    {
        return running;
    }

    public void clearInstance()
    {
        MovementListener.reloadedGun = false;

        if (TracePathWayPoint.TPWPInstance != null)
        {
            TracePathWayPoint.TPWPInstance.destroyActualInstance();
            TracePathWayPoint.TPWPInstance = null;
        }
    }



    /// <summary>
    /// Registers a timed item and returns its list node; items with no duration are not stored and
    /// the result is null. Persisting items go to the tail and session items to the head, so the
    /// per-second pass meets session items first.
    /// </summary>
    public static LinkedListNode<ItemSceneBase> addItemNode(ItemSceneBase it)
    {
        LinkedListNode<ItemSceneBase> itNode = null;
        if (it.getDuration() > 0)
        {
            if (it.getPersist())
            {
                itNode = SceneController.instance.itens.AddLast(it);
            }
            else
            {
                itNode = SceneController.instance.itens.AddFirst(it);
            }

            SceneController.instance.updateUIStatsIncrementItemsDuration = true;
        }

        return itNode;
    }

    /// <summary>
    /// Método static que adiciona itens na cena. 
    /// </summary>
    public static bool addItem(ItemSceneBase it)
    {
        bool added = true;

        if (it.getDuration() > 0)
        {
            if (it.getPersist())
            {
                SceneController.instance.itens.AddLast(it);
            }
            else
            {
                SceneController.instance.itens.AddFirst(it);
            }

            SceneController.instance.updateUIStatsIncrementItemsDuration = true;
            it.beforeRunning();
        }
        else
        {
            float actualScore, actualGold, actualLife;

            // faz o bind de estatisticas com o item e passa para o primeiro observable
            lock (SceneController.instance.stats)
            {
                // beforeRunning runs inside the lock so the snapshot below and the bind see the
                // same state.
                it.beforeRunning();

                actualScore = SceneController.instance.stats.score;
                actualGold = SceneController.instance.stats.gold;
                actualLife = SceneController.instance.stats.life;

                switch (it.bind(SceneController.instance.stats))
                {
                    // Only the gain made by this bind is scaled. Example: score 100 becomes 120
                    // after the bind, with D=1 and P=1.5, so the stored score is 100 + 20 * 1.5 =
                    // 130. Life is clamped to maxLife.
                    case 0:
                        float coefScore = SceneController.instance.stats.D_scoreCoeficient * SceneController.instance.stats.P_scoreCoeficient;
                        SceneController.instance.stats.score = actualScore + ((SceneController.instance.stats.score - actualScore) * coefScore);
                        float coefGold = SceneController.instance.stats.D_goldCoeficient * SceneController.instance.stats.P_goldCoeficient;
                        SceneController.instance.stats.gold = actualGold + ((SceneController.instance.stats.gold - actualGold) * coefGold);
                        SceneController.instance.stats.life = SceneController.instance.stats.life > SceneController.maxLife ? SceneController.maxLife : SceneController.instance.stats.life;
                        break;
                    // Code 2 keeps whatever the bind wrote, with no coefficients and no life
                    // clamp.
                    case 2:
                        // aplicado sem coeficientes e validacoes
                        added = true;
                        break;
                    // Any other code, including -1 and -10, marks the item as not applied. Fields
                    // the bind already changed are left as they are.
                    default:
                        // caso o item não possa ser aplicado
                        added = false;
                        break;
                }
            }

            // mostra os textos dos stats atualizados
            if (added)
            {
                // The floating texts show the truncated difference, so a gain below 1 shows as 0.
                int value = 0;
                if (actualScore != SceneController.instance.stats.score)
                {
                    value = (int)(SceneController.instance.stats.score - actualScore);
                    StatsBarHandler.instance.showStatsText(StatsBarHandler.instance.statsScoreTransform, value, StatsType.SCORE);
                }

                if (actualGold != SceneController.instance.stats.gold)
                {
                    value = (int)(SceneController.instance.stats.gold - actualGold);
                    StatsBarHandler.instance.showStatsText(StatsBarHandler.instance.statsGoldTransform, value, StatsType.GOLD);
                }

                if (actualLife != SceneController.instance.stats.life)
                {
                    value = (int)(SceneController.instance.stats.life - actualLife);
                    StatsBarHandler.instance.showStatsText(StatsBarHandler.instance.statsLifeTransform, value, StatsType.LIFE);
                }
            }
        }

        return added;
    }

    public bool isPaused()
    {
        return gamePaused > 0;
    }

    /// <summary>
    /// True only while paused with the time scale at about zero (within 0.05).
    /// pauseGameWithoutTimeScale pauses with the scale left at 1.
    /// </summary>
    public bool isPausedWithTimeScale()
    {
        return gamePaused > 0 && UtilsClass.comparisonFloatValues(Time.timeScale, 0.0f, 0.05f);
    }

    /// <summary>
    /// Despite its name this toggles: it resumes when paused and pauses otherwise.
    /// </summary>
    public void resumeGame()
    {
        if (isPaused())
        {
            continueGame();
        }
        else
        {
            pauseGame();
        }
    }

    /// <summary>
    /// Stops the clock and item ticks through enable while physics and animation keep running at
    /// normal speed.
    /// </summary>
    public void pauseGameWithoutTimeScale()
    {
        enable = false;
        gamePaused = 1;
        setDefaultTimeScale();
    }

    void pauseGame()
    {
        enable = false;
        gamePaused = 1;
        Time.timeScale = 0;
    }

    public void continueGame()
    {
        gamePaused = 0;
        enable = true;

        setDefaultTimeScale();
    }

    public void setDefaultTimeScale()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// The order matters: the result message is set first, then profile, weapons, mission and extra
    /// data are staged, SGBD.saveData writes them, and the singletons are cleared only after the
    /// save. Only NORMAL and DEAD show the result dialog and only OUT_TIME shows the failed dialog;
    /// the other modes load a scene in their callers.
    /// </summary>
    public void finalizeScene()
    {
        running = false;
        enable = false;

        // add mensagem de informacao aso modo de jogo
        if (saveMode != SAVE_MODE.RESTART)
        {
            // A restart leaves no end-of-round message for the next scene.
            TagUtils.SceneMessages.setMessage(this.stats);
        }

        saveProfile();
        saveWeapons();
        saveMissionStats();
        saveExtraData();
        SGBD.saveData();

        // limpa os singletons criados
        clearInstance();

        // Both dialogs get the unlock count that verifyConquistas set during saveProfile, so this
        // must run after saveProfile.
        if (saveMode == SAVE_MODE.NORMAL || saveMode == SAVE_MODE.DEAD)
        {
            GameObject resultDialogInstance = (GameObject)UnityEngine.Object.Instantiate(resultDialog);
            ResultDialogManager resultDialogManager = resultDialogInstance.GetComponent<ResultDialogManager>();
            resultDialogManager.setConfig(new ResultDialogConfig(countUnlockAchievement,
                createAchievementUnlockedMessage()));
        }
        else if (saveMode == SAVE_MODE.OUT_TIME)
        {
            GameObject missionFailedDialogInstance = (GameObject)UnityEngine.Object.Instantiate(missionFailedDialog);
            TimeCallResultDialog timeCallResultDialogManager = missionFailedDialogInstance.GetComponent<TimeCallResultDialog>();
            timeCallResultDialogManager.setConfig(new ResultDialogConfig(countUnlockAchievement,
                createAchievementUnlockedMessage()));
        }
    }

    private void saveExtraData()
    {
        if (saveMode == SAVE_MODE.NORMAL || saveMode == SAVE_MODE.DEAD || saveMode == SAVE_MODE.OUT_TIME)
        {
            SGBD.getMetadata().setShowVideoAds(true);
        }
    }

    /// <summary>
    /// Returns null when nothing was unlocked; a message is queued only when the count is above
    /// zero.
    /// </summary>
    private LinkedListNode<PersistDataMessage.MessageData> createAchievementUnlockedMessage()
    {
        if (countUnlockAchievement > 0)
        {
            return MessageSystemService.addMessage(TRANSLATABLE_TERMS.New_achievements_unlocked,
                null, TRANSLATABLE_TERMS.You_unlocked_X_new_achievements_Go_to_the_main_menu_for_get_the_rewards, new string[] { countUnlockAchievement.ToString() },
                PersistDataMessage.MESSAGE_PRIORITY.NORMAL, false);
        }

        return null;
    }

    /// <summary>
    /// Merges by type. A repeated type adds its count to the stored item, and the item passed in is
    /// then not kept.
    /// </summary>
    public void putAchievementItem(AchievementItem it)
    {
        if (achievementItems.ContainsKey(it.typeItem))
        {
            achievementItems[it.typeItem].count += it.count;
        }
        else
        {
            achievementItems.Add(it.typeItem, it);
        }
    }

    /// <summary>
    /// instance is set before loadMissionStats and the profile load, so code those calls reach can
    /// already use SceneController.instance.
    /// </summary>
    void Awake()
    {
        // reset notification values
        PrimaryBulletGunAction.resetNotifyValues();
        SecondaryBulletGunAction.resetNotifyValues();

        PersonMovementController.enableTouch = true;
        ShotController.enableTouch = true;

        gamePaused = 0;
        SceneLoadFunctions.existDialog = false;

        instance = this;

        // carrega os dados da missao
        loadMissionStats();

        mainCamera = GetComponent<Camera>();
        achievementItems = new Dictionary<AchievementItemClassEnum, AchievementItem>();
        itens = new LinkedList<ItemSceneBase>();

        // recupera o perfil do jogador
        profile = UserProfile.recoveryIndexedData();

        // Profile items must be loaded before stats exists, because they go straight into itens
        // without binding.
        loadProfileItens();

        // caso o perfil esteja sem vida, inicia a cena com a vida minima
        float initialLife = profile.life;
        // A profile left with less than 1 life, as after a death, starts the round at 60 life.
        if (initialLife < 1f)
        {
            initialLife = minLife();
        }

        stats = new SceneStats(initialLife, 0f, 0f, 0, 0, 0, 0, 0, 0f, 0f, 0, 0f);
        currentSecondsToFinalizeScene = maxSecondsToFinalizeScene;

        Instantiate(shotExplosionParticle);
        Instantiate(bulletCollisionParticle);

        if (mode == GAME_MODE.DEFENSIVE)
        {
            GameObject DefensiveAttackBarrierSystemInstance = (GameObject)Instantiate(DefensiveAttackBarrierSystemPrefab);
            DabsIntance = DefensiveAttackBarrierSystemInstance.GetComponent<DABSManager>();
        }

        GameObject ZombieSoundsInstance = (GameObject)Instantiate(zombieSoundsManagerPrefab);
        zombiesSoundsInstance = ZombieSoundsInstance.GetComponent<ZombieSoundsManager>();
    }

    // Use this for initialization
    void Start()
    {
        running = true;

        // limpa as alteracoes do scene apos a recuperacao da cena
        stats.resetCoeficients();

        // atualizando os dados do jogador na UI
        updateStatsGameSceneUI();

        // atualiza valores do timer de tempo
        updateSceneTimer();

        initializeGameMode();
    }

    void OnDestroy()
    {
        running = false;
    }

    private void initializeGameMode()
    {
        switch (mode)
        {
            case GAME_MODE.HISTORY:

                break;
            case GAME_MODE.DEFENSIVE:

                break;
            case GAME_MODE.RUNNER:

                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (enable)
        {
            stats.addTimePlayed(Time.deltaTime);

            // incremento do timer
            float sceneTimer = Time.deltaTime;
            currClock += sceneTimer;

            // The clock advances in steps of amountClockSecond. Time left over when a step fires
            // is discarded, so at low frame rates the step runs a little less often than the ideal
            // rate.
            if (currClock >= amountClockSecond)
            {
                currClock = 0;
                // Out of time ends the round in every mode except DEFENSIVE, where the timer is
                // shown but never ends the round.
                if (!updateSceneTimer() && mode != GAME_MODE.DEFENSIVE)
                {
                    // salva
                    saveMode = SAVE_MODE.OUT_TIME;
                    finalizeScene();
                    return;
                }

                // atualiza todolos os status a partir do index 0
                if (itens.Count > 0)
                {
                    // Items are bound on a copy. stats itself is replaced only in internalBinder,
                    // so the coefficient math can compare the copy against the old values.
                    SceneStats virtualStats = new SceneStats(stats);

                    // Faz o processamento do bind de todolos os itens infuencia na cena
                    LinkedListNode<ItemSceneBase> firstItem = itens.First;
                    while (firstItem != null)
                    {
                        ItemSceneBase item = firstItem.Value;
                        switch (item.bind(virtualStats))
                        {
                            case 0:
                                // caso ok a ação seja aceita e o item aplicado
                                if (item.decAndIsFinalize(amountClockSecond))
                                {
                                    LinkedListNode<ItemSceneBase> removeFirstItem = firstItem;
                                    firstItem = firstItem.Next;
                                    itens.Remove(removeFirstItem);
                                }
                                else
                                {
                                    firstItem = firstItem.Next;
                                }
                                break;
                            // Re-index means this item is stronger than the effect already
                            // applied. It is moved to the head so the next tick binds it before
                            // the weaker one. It is not ticked down this pass, and it may be
                            // visited again later in this same pass.
                            case 1:
                                // caso o item retorne valor de re-indexação
                                LinkedListNode<ItemSceneBase> removeItem = firstItem;
                                firstItem = firstItem.Next;
                                itens.Remove(removeItem);
                                itens.AddFirst(item);
                                break;
                            // The item is skipped and its duration is not reduced, so it waits
                            // until a stronger effect expires.
                            case -1:
                            default:
                                // caso a ação tenha mandado não executar essa e as outras
                                firstItem = firstItem.Next;
                                break;
                        }
                    }
                    internalBinder(virtualStats);
                }

                // caso nao tenha itens adicionados a cena resetamos os valores dos coeficientes
                else
                {
                    // With no items the coefficients go back to their defaults and no longer
                    // apply.
                    stats.resetCoeficients();
                }

                // atualiza o status de tempo
                // seta o valor para true para indicar que deve se atualizar os dados na GUI
                updateUIStatsInNextFrame = true;

                // Informa ao gerenciador que relogio tem que ser atualizado
                StatsItemsHandler.instance.updateClock(stats);

                // itens de poder
                updatePowerItems();
            }
        }

        // caso seja indicado o de apenas atualizar no próximo frame, atualizamo os dados
        // processo utilizado para não recalcular os dados todo frame desnecessariamente, apenas
        // caso eu mude alguma informação e necessite de atualiza-las na tela no próximo frame
        if (updateUIStatsInNextFrame)
        {
            updateUIStatsInNextFrame = false;
            updateStatsGameSceneUI();
        }
    }

    /// <summary>
    /// Replaces stats with newStats after applying regeneration and scaling the gain against the
    /// old stats. The coefficients combine additively with 1 subtracted, as SceneStats' effective
    /// ones do. Example: a gain of 10 with D=1 and P=1 gives +10. addItem's instant path multiplies them instead.
    /// </summary>
    private void internalBinder(SceneStats newStats)
    {
        // deixa os atributos de vida, gold e score com os valores desejados
        if (newStats.life > 0)
        {
            newStats.life += newStats.D_lifeRegeneration;
            newStats.life += newStats.P_lifeRegeneration;
            newStats.life = newStats.life > maxLife ? maxLife : newStats.life;
        }
        // calcula coeficiente de score
        float valScore = newStats.score - stats.score;
        newStats.score = stats.score;
        newStats.score += (valScore * (newStats.D_scoreCoeficient + newStats.P_scoreCoeficient - 1f));

        // calcula coeficiente de ouro
        float valGold = newStats.gold - stats.gold;
        newStats.gold = stats.gold;
        newStats.gold += (valGold * (newStats.D_goldCoeficient + newStats.P_goldCoeficient - 1f));

        // troca o valor principal guardado na cena para o updated
        lock (stats)
        {
            stats = newStats;
        }
    }

    /// <summary>
    /// Método que carrega os itens que o usuário "achou" na cena anterior, e que o tempo de duração
    /// ainda nao expirou
    /// </summary>
    private void loadProfileItens()
    {
        if (profile.getItemsSearcher() != null && profile.getItemsSearcher().Count > 0)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // pegando somente a lista de chaves primeiro ao invés dos objetos
            List<string> itensKeys = new List<string>(profile.getItemsSearcher().Keys);

            foreach (string key in itensKeys)
            {
                UserItem item = profile.getItemsSearcher()[key];

                string classes = item.actionClass;
                if (classes.Length > 0 && item.enabled)
                {
                    try
                    {
                        ItemSceneBase itemObj = (ItemSceneBase)assembly.CreateInstance(classes.Trim());

                        if (itemObj != null)
                        {
                            if (item.duration > 0f)
                            {
                                itemObj.setDuration(item.duration);
                                itemObj.setPersist(true);
                                itens.AddLast(itemObj);

                                // removemos o item caso fora encontrado
                                profile.getItemsSearcher().Remove(classes);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("Error in loadProfileItens:" + e.Message);
                        Debug.LogException(e);
                    }
                }
            }
        }
    }

    /// <summary>
    /// bindDataRespectingMecanicRules must run first, because verifyConquistas reads the final
    /// stats. profile.items is rebuilt only from persisting timed items still in the scene.
    /// </summary>
    private void saveProfile()
    {
        bindDataRespectingMecanicRules();

        // manipulando os dados de conquistas feitas
        verifyConquistas();

        // limpando todos os itens do profile para depois sincronizar com os itens da cena
        profile.items.Clear();

        // setar os itens da scene para o perfil
        bindSceneItemsToProfile();

        // salva o profile stats
        UserProfile.saveIndexedData(profile, false, true);
    }

    private void verifyConquistas()
    {
        AchievementContainer achievementProfile = AchievementContainer.recoveryIndexedData();

        achievementProfile.merge(achievementItems);

        countUnlockAchievement = ObvoZaPersist.AchievementController.validateNewAchievements(profile, stats, achievementProfile);

        AchievementContainer.saveIndexedData(achievementProfile, false);
    }

    private void bindSceneItemsToProfile()
    {
        // setar os itens da scene para o perfil
        for (LinkedListNode<ItemSceneBase> node = itens.First; node != null; node = node.Next)
        {
            ItemSceneBase itemSceneBase = node.Value;
            if (itemSceneBase.getDuration() > 0 && itemSceneBase.getPersist())
            {
                profile.items.Add(new UserItem().setValues(
                    itemSceneBase.GetType().ToString(), itemSceneBase.getDuration(), 1, true));
            }
        }
    }

    /// <summary>
    /// 60% of maxLife, which is 60 at the default 100.
    /// </summary>
    private float minLife()
    {
        // retornamos a vida minima do profile em percentual fixo que é 60% da vida maxima
        return maxLife * 0.6f;
    }

    private void bindDataRespectingMecanicRules()
    {
        // Dead means life below 1, not 0, so 0.5 life counts as dead.
        bool isDeadScene = stats.life < 1;

        if (isDeadScene)
        {
            // REGRAS DE MORTE
            //============================
            // caso o jogador tenha morrido, o score será penalizado em 40% e ele receberá apenas 80% do ouro,
            // e o perfil volta com a vida minima
            // ============================

            stats.life = 0;

            // calculando valor final do score adicionado
            InformationController.lostScore = (long)stats.score;
            stats.score = stats.score *= 0.6f;
            InformationController.lostScore -= (long)stats.score;
            InformationController.lostScore *= -1L;

            profile.sumScore(stats.score);
            profile.sumGold(stats.gold * 0.8f);

            // vida minima do profile
            profile.setLife(minLife());
        }
        else
        {
            profile.sumScore(stats.score);
            profile.sumGold(stats.gold);

            // atualiza valores da vida atual
            if (saveMode == SAVE_MODE.NORMAL)
            {
                // Finishing normally carries current life plus 40 of bonus life into the profile,
                // capped at maxLife further below. Example: 75 life becomes 115, which is stored
                // as 100.
                profile.life = stats.life + maxLife * 0.4f;

                // caso o modo de jogo seja Defensive o jogador recebera ganho de score e ouro pela
                //  vida recuperada do muro
                if (mode == GAME_MODE.DEFENSIVE)
                {
                    profile.sumScore(stats.amountRecoveryLifeBarrier * scorePerRepairBarrierLife);
                    profile.sumGold(stats.amountRecoveryLifeBarrier * goldPerRepairBarrierLife);
                }
                else if (mode == GAME_MODE.RUNNER)
                {
                    // bonus is the fraction of time left. Example: 30 of 120 seconds left adds 25%
                    // of score and gold again. Life saved adds lifeGoldPerPersonLifeSaved per life
                    // percent, so 80 life at 5 gives +400 score and +400 gold. If
                    // maxSecondsToFinalizeScene is 0, the division gives NaN or infinity.
                    float bonus = currentSecondsToFinalizeScene / maxSecondsToFinalizeScene;
                    float personLifeRecoveryPercent = (stats.life / maxLife * 100);

                    // ganho por tempo
                    profile.sumScore(stats.score * bonus);
                    profile.sumGold(stats.gold * bonus);

                    // ganho por vida salva
                    profile.sumScore(lifeGoldPerPersonLifeSaved * personLifeRecoveryPercent);
                    profile.sumGold(lifeGoldPerPersonLifeSaved * personLifeRecoveryPercent);
                }
            }
            else
            {
                profile.life = stats.life;

                // restando todos as balas disparadas caso o jogador abandone a cena
                if (saveMode != SAVE_MODE.OUT_TIME)
                {
                    stats.countDeadZoobies = 0;
                    stats.countBulletsFired = 0;
                }
            }
        }

        // Every save path ends with profile life at no more than maxLife.
        profile.setLife(profile.life > SceneController.maxLife ? SceneController.maxLife : profile.life);
        profile.sumCountDeadZoobies(stats.countDeadZoobies);
        profile.sumCountScoreMedals(stats.countScoreMedals);
        profile.sumCountGoldCoins(stats.countGoldCoins);
        profile.sumCountIDead(stats.countIDead);
        profile.sumCountItemsFound(stats.countItemsFound);
        profile.sumAmountLifeRecovery(stats.amountLifeRecovery);
        profile.sumTimePlayed(stats.timePlayed);
        profile.sumCountBulletsFired(stats.countBulletsFired);
    }

    private void saveWeapons()
    {
        // Only the primary weapon is checked for null; the second and white weapon references are
        // used directly.
        if (WeaponReference.primaryWeaponReference != null)
        {
            Fenvario.WeaponData primaryWeaponData = WeaponReference.primaryWeaponReference.getWeaponData();
            SGBD.writeObject(primaryWeaponData, CATEGORY_KEYS.Weapon, primaryWeaponData.getNameWeapon().ToString());
        }

        Fenvario.WeaponData secondWeaponData = WeaponReference.secondWeaponReference.getWeaponData();
        Fenvario.WeaponData whiteWeaponData = WeaponReference.whiteWeaponReference.getWeaponData();
        SGBD.writeObject(secondWeaponData, CATEGORY_KEYS.Weapon, secondWeaponData.getNameWeapon().ToString());
        SGBD.writeObject(whiteWeaponData, CATEGORY_KEYS.Weapon, whiteWeaponData.getNameWeapon().ToString());
    }

    public bool showDialog(string dialogMessage, string button1Caption)
    {
        GameDialogConfig config = new GameDialogConfig(new GameDialogButtonConfig(true, button1Caption), null, dialogMessage);
        return internalShowDialog(null, config);
    }

    public bool showDialog(GameDialogConfig config)
    {
        return internalShowDialog(null, config);
    }

    public bool showDialog(GameDialogListener listener, GameDialogConfig config)
    {
        return internalShowDialog(listener, config);
    }

    public void showDialog(string msg)
    {
        DIALOG_BOX.SHOW_GUIDE_DIALOG(msg, null);
    }

    public void showDialog(string msg, float timeToDestroy)
    {
        DIALOG_BOX.SHOW_GUIDE_DIALOG(msg, null, timeToDestroy);
    }

    // Metodo pai que faz o trabalho de criar o Dialog na cena
    bool internalShowDialog(GameDialogListener listener, GameDialogConfig config)
    {
        if (currentDialog == null)
        {
            currentDialog = ((GameObject)UnityEngine.Object.Instantiate(dialog)).GetComponent<GameDialog>();
            currentDialog.init(listener, config, DIALOG_TYPE.Paper);
            return true;
        }

        return false;
    }

    public bool canShowDialog()
    {
        return currentDialog == null;
    }

    public void closeDialog()
    {
        if (currentDialog != null)
        {
            currentDialog.close();
            currentDialog = null;
        }
    }

    public Camera getMainCamera()
    {
        return mainCamera;
    }

    public void updateSceneGameStats()
    {
        updateUIStatsInNextFrame = true;
    }

    /// <summary>
    /// Returns false once the countdown reaches zero. Only whole seconds played count. With
    /// maxSecondsToFinalizeScene at 0 or below there is no countdown, and the elapsed time is shown
    /// instead.
    /// </summary>
    bool updateSceneTimer()
    {
        bool running = true;

        int timerValue = 0;
        if (maxSecondsToFinalizeScene > 0)
        {
            currentSecondsToFinalizeScene = maxSecondsToFinalizeScene - (int)stats.timePlayed;
            if (currentSecondsToFinalizeScene <= 0)
            {
                currentSecondsToFinalizeScene = 0;
                running = false;
            }

            timerValue = (int)currentSecondsToFinalizeScene;
        }
        else
        {
            timerValue = (int)stats.timePlayed;
        }

        timeStatsText.text = UtilsClass.formatTime(timerValue);

        return running;
    }

    public void updateStatsGameSceneUI()
    {
        // Once the death counter is above zero the bar shows empty, whatever life is left.
        if (stats.getIDead() > 0)
        {
            lifeProgressStats.setProgressValue(0f);
        }
        else
        {
            lifeProgressStats.setProgressValue(stats.life / maxLife);
        }

        goldStatsText.text = UtilsClass.formatInt((int)stats.gold);
        scoreStatsText.text = UtilsClass.formatInt((int)stats.score);
        killedZombieStatsText.text = UtilsClass.formatInt(stats.countDeadZoobies);
    }

    /// <summary>
    /// The scene load comes after finalizeScene, and the time scale is restored before it because a
    /// pause may have left it at 0.
    /// </summary>
    public void saveBySelectMission()
    {
        SGBD.getMetadata().setLastGameFinalized(true);
        saveMode = SAVE_MODE.MISSION;
        finalizeScene();

        setDefaultTimeScale();
        DIALOG_BOX.SHOW_LOADING_DIALOG("mission_scene");
    }

    public void saveByRestart()
    {
        SGBD.getMetadata().setLastGameFinalized(true);
        saveMode = SAVE_MODE.RESTART;
        finalizeScene();

        setDefaultTimeScale();
        LoadingMissionManager.loadMission(Application.loadedLevelName);
    }

    public void saveByExit()
    {
        SGBD.getMetadata().setLastGameFinalized(true);
        saveMode = SAVE_MODE.EXIT;
        finalizeScene();

        setDefaultTimeScale();
        DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.MAIN_MENU);
    }

    public void showMessageDied()
    {
        UnityEngine.Object.Instantiate(messageDied);
    }

    public LinkedList<ItemSceneBase> getItensScene()
    {
        return itens;
    }

    /// <summary>
    /// True when the profile still holds found items or the scene holds a persisting timed item.
    /// </summary>
    public bool getExistsItems()
    {
        bool response = false;

        if (profile.getItemsSearcher().Count > 0)
        {
            return true;
        }
        else if (itens.Count > 0)
        {
            for (LinkedListNode<ItemSceneBase> node = itens.First; node != null; node = node.Next)
            {
                ItemSceneBase item = node.Value;
                if (item.getPersist() && item.getDuration() > 0)
                {
                    return true;
                }
            }
        }

        return response;
    }

    public void setVisibledButtons(bool moveAnalog, bool shotAnalog, bool changeWeapon, bool sideMenu, bool pauseButton)
    {
        this.moveAnalog.SetActive(moveAnalog);
        this.shotAnalog.SetActive(shotAnalog);

        PersonMovementController.enableTouch = moveAnalog;
        ShotController.enableTouch = shotAnalog;

        // The gun reload button is hidden for weapon slot 2 and while bullets are infinite.
        ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(changeWeapon && WeaponReference.gerenciadorArma.getSelectedWeapon() != 2 && !stats.hasInfinityBullets());
        ActionButtonsHandler.instance.reload.transform.parent.gameObject.SetActive(changeWeapon);

        this.sideMenu.SetActive(sideMenu);
        pauseMenu.SetActive(pauseButton);
    }

    public void setVisibledButtonsForcedReload(bool moveAnalog, bool shotAnalog, bool changeWeapon, bool reloadWeapon, bool sideMenu, bool pauseButton)
    {
        this.moveAnalog.SetActive(moveAnalog);
        this.shotAnalog.SetActive(shotAnalog);

        PersonMovementController.enableTouch = moveAnalog;
        ShotController.enableTouch = shotAnalog;

        ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(reloadWeapon && WeaponReference.gerenciadorArma.getSelectedWeapon() != 2);
        ActionButtonsHandler.instance.reload.transform.parent.gameObject.SetActive(changeWeapon);

        this.sideMenu.SetActive(sideMenu);
        pauseMenu.SetActive(pauseButton);
    }

    public void createInventory()
    {
        if (currentInventory == null)
        {
            currentInventory = ((GameObject)Instantiate(inventory)).GetComponent<InventoryHandler>();
        }
    }

    public void setCurrentInventory(InventoryHandler invent)
    {
        currentInventory = invent;
    }

    public void destroyInventory()
    {
        if (currentInventory != null)
        {
            currentInventory.clickExitButton();
        }
    }

    private void updatePowerItems()
    {
        if (!stats.hasInfinityBullets())
        {
            StatsBarHandler.instance.hideInfinityBullets();
        }

        if (stats.defense_P_duration <= 0)
        {
            StatsBarHandler.instance.hideDamageImmune();
        }

        if (!stats.hasStructuralEngineering())
        {
            StatsBarHandler.instance.hideStructuralEngineering();
        }

        // Counts inactive potentiators; the aura is hidden only when both are off.
        byte qtdPotentiators = 0;
        if (!stats.superGunPotentiator)
        {
            qtdPotentiators++;
        }

        if (!stats.hiperGunPotentiator)
        {
            qtdPotentiators++;
            StatsBarHandler.instance.hideHiperPotentiator();
        }

        if (qtdPotentiators > 1)
        {
            StatsBarHandler.instance.hideAurea();
        }

        if (stats.velocity_P_duration <= 0)
        {
            StatsBarHandler.instance.hideSuperHare();
        }
    }

    private void loadMissionStats()
    {
        if (missionType != MissionProperties.MissionTypes.MISSION_BASIC)
        {
            statsMission = MissionProperties.MissionStats.loadMissionStats(missionType);
        }
    }

    /// <summary>
    /// Mission stats are saved once; statsMission is cleared afterwards, so getMissionStats then
    /// returns null.
    /// </summary>
    private void saveMissionStats()
    {
        if (missionType != MissionProperties.MissionTypes.MISSION_BASIC)
        {
            MissionProperties.MissionStats.saveMissionStats(missionType, statsMission, false);
            statsMission = null;
        }
    }

    public MissionProperties.MissionStats getMissionStats()
    {
        return statsMission;
    }

    // ============================= GETTER === SETTER =================================

    public DABSManager getDABSInstance()
    {
        return DabsIntance;
    }

    public ZombieSoundsManager getZombieSoundsManager()
    {
        return zombiesSoundsInstance;
    }
    // ============================= FIM GETTER === SETTER =================================
}
