/*
 * Builds a round level in code and plays it frame by frame. Round.Build lays out the camera's
 * SceneController, the HUD and the player under an inactive root and then activates it. The tests
 * drive the round through HUD buttons, SceneStats, the scene's item list and the inventory, and
 * then read back what the round saved into the user profile. Round.Seconds turns round time into
 * frames of 0.02 s. Pickups are taken by sending OnTriggerEnter with the player's collider, and
 * profile items are saved before Build so the round loads them.
 */
using System;
using System.Collections.Generic;
using Fenvario;
using GALRORAProfile;
using MissionProperties;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// A round's scene as a level file holds it: the camera with SceneController (its prefab fields from
// Resources/round), the HUD (stat texts, life ProgressBar, StatsBarHandler, the items panel, the
// action buttons and analogs) and the player. The player's weapons wake, registering in
// WeaponReference (the round's save reads them), and are then holstered: running them is J27's.
// `level` adds a mission's own objects (objectives, checks, triggers) before the scene wakes.
public class Round
{
    /// <summary>
    /// These are the same objects handed to the SceneController, so tests read exactly what the
    /// round writes.
    /// </summary>
    public SceneController scene;
    public Text time, gold, score, kills;
    public ProgressBar life;
    public StatsItemsHandler itemsPanel;
    public ActionButtonsHandler buttons;
    public GameObject player;

    /// <summary>
    /// Tests set values on the live round's stats through this property.
    /// </summary>
    public SceneStats Stats { get { return scene.stats; } }

    public static Round Build(GAME_MODE mode = GAME_MODE.HISTORY,
        MissionTypes mission = MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, float maxSeconds = 0f,
        Action<GameObject> level = null)
    {
        // Weapon data for the Beretta and the knife is saved only when RECOVERY_WEAPON_DATA finds
        // none, so earlier data is not overwritten.
        if (WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Beretta) == null)
            UiTest.SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 13 * 5);
        if (WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Faca) == null)
            UiTest.SaveWeapon(WEAPON_NAMES.Faca, WEAPON_TYPE.White, 0);

        var r = new Round();
        GameObject root = new GameObject("Level");
        // The root stays inactive so every field below is set before any Awake runs.
        root.SetActive(false);

        GameObject camera = UiTest.Child(root, "Main Camera");
        camera.AddComponent<Camera>();
        SceneController s = r.scene = camera.AddComponent<SceneController>();
        Prefabs(s, mode, mission, maxSeconds);
        s.dialog = Prefab("dialogs/Paper");
        s.messageDied = Prefab("round/YouDied");
        s.inventory = Prefab("round/Inventory");

        GameObject hud = UiTest.Child(root, "HUD");
        StatsBarHandler bar = Hud(s, hud);
        r.time = s.timeStatsText;
        r.gold = s.goldStatsText;
        r.score = s.scoreStatsText;
        r.kills = s.killedZombieStatsText;
        r.life = s.lifeProgressStats;
        bar.infinityBullets = UiTest.Child(hud, "InfinityBullets");
        bar.structuralEngineering = UiTest.Child(hud, "StructuralEngineering");

        r.itemsPanel = UiTest.Ui<Image>(hud, "ItemsPanel").gameObject.AddComponent<StatsItemsHandler>();
        GameObject panel = r.itemsPanel.gameObject;
        panel.AddComponent<AudioSource>();
        r.itemsPanel.statsItemsDuration = UiTest.Ui<Image>(panel, "Durations").rectTransform;
        r.itemsPanel.closeOpenButton = UiTest.Ui<Button>(panel, "Close");
        r.itemsPanel.closeOpenButton.image = r.itemsPanel.closeOpenButton.gameObject.AddComponent<Image>();
        // There are seven slots, each tagged STATS_ITEMS_VIEW_SLOT with a Text child. The J25 test
        // reads Slot0/Text and the slot images' enabled flags.
        for (int i = 0; i < 7; i++)
        {
            Image slot = UiTest.Ui<Image>(panel, "Slot" + i);
            slot.gameObject.tag = TagUtils.GameTags.STATS_ITEMS_VIEW_SLOT;
            UiTest.Ui<Text>(slot.gameObject, "Text");
        }
        // The sprite fields are set by name through reflection, all to the same sprite. A misspelt
        // name makes GetField return null, and SetValue then throws.
        foreach (string sprite in new[] { "lifeSprite", "goldSprite", "scoreSprite", "defenseSprite", "damageSprite", "velocitySprite", "barrierSprite" })
            typeof(StatsItemsHandler).GetField(sprite).SetValue(r.itemsPanel, Resources.Load<Sprite>("mission_select/MISSION_BASIC"));

        r.buttons = UiTest.Ui<ActionButtonsHandler>(hud, "ActionButtons");
        r.buttons.resumeButton = UiTest.Ui<Button>(r.buttons.gameObject, "Resume");
        r.buttons.resumeButton.image = r.buttons.resumeButton.gameObject.AddComponent<Image>();
        r.buttons.gameSceneMenu = Prefab("round/GameSceneMenu");
        r.buttons.reload = UiTest.Ui<Image>(UiTest.Child(r.buttons.gameObject, "ReloadButton"), "Icon").rectTransform;
        r.buttons.reloadGun = UiTest.Ui<Image>(UiTest.Child(r.buttons.gameObject, "ReloadGunButton"), "Icon").rectTransform;

        GameObject holster;
        r.player = Player(root, out holster);

        // level runs while root is still inactive, so the mission's objects wake together with the
        // rest of the scene.
        if (level != null) level(root);
        root.SetActive(true);
        // The holster is hidden only after activation. Hiding it earlier would keep the weapons
        // from waking, so they would never register.
        holster.SetActive(false);
        return r;
    }

    public static GameObject Prefab(string path)
    {
        return Resources.Load<GameObject>(path);
    }

    // The round's settings and the SceneController prefabs every level sets, from Resources/round.
    public static void Prefabs(SceneController s, GAME_MODE mode, MissionTypes mission, float maxSeconds)
    {
        s.mode = mode;
        s.missionType = mission;
        s.maxSecondsToFinalizeScene = maxSeconds;
        s.resultDialog = Prefab("round/ResultDialog");
        s.missionFailedDialog = Prefab("round/MissionFailed");
        s.concludedObjectiveDialog = Prefab("round/ConcludedObjective");
        s.shotExplosionParticle = Prefab("round/MuzzleFlash");
        s.bulletCollisionParticle = Prefab("round/BulletHit");
        s.pushedProgress = Prefab("round/PushedProgress");
        s.zombieSoundsManagerPrefab = Prefab("round/ZombieSounds");
        s.DefensiveAttackBarrierSystemPrefab = Prefab("round/DefensiveBarrierSystem");
    }

    // The stat texts, each made by `text` under its name.
    public static void Texts(SceneController s, Func<string, Text> text)
    {
        s.timeStatsText = text("Time");
        s.goldStatsText = text("Gold");
        s.scoreStatsText = text("Score");
        s.killedZombieStatsText = text("Kills");
    }

    // The HUD under `hud`: the stat texts, the life bar, the analogs and menus, and the StatsBar over them.
    public static StatsBarHandler Hud(SceneController s, GameObject hud)
    {
        // The texts are made first because the StatsBar below takes their rectTransforms.
        Texts(s, name => UiTest.Ui<Text>(hud, name));
        ProgressBar life = s.lifeProgressStats = UiTest.Ui<ProgressBar>(hud, "Life");
        life.progress_bar = UiTest.Ui<Image>(life.gameObject, "Bar");
        life.progress_text = UiTest.Ui<Text>(life.gameObject, "Text");
        s.moveAnalog = UiTest.Child(hud, "MoveAnalog");
        s.shotAnalog = UiTest.Child(hud, "ShotAnalog");
        s.sideMenu = UiTest.Child(hud, "SideMenu");
        s.pauseMenu = UiTest.Child(hud, "PauseButton");

        StatsBarHandler bar = UiTest.Ui<StatsBarHandler>(hud, "StatsBar");
        bar.statsText = Prefab("round/StatsText");
        bar.statsPower = Prefab("round/StatsPower");
        // The bar anchors to the life bar's Image, not to the ProgressBar object.
        bar.statsLifeTransform = life.progress_bar.rectTransform;
        bar.statsScoreTransform = s.scoreStatsText.rectTransform;
        bar.statsGoldTransform = s.goldStatsText.rectTransform;
        bar.statsKilledZombiesTransform = s.killedZombieStatsText.rectTransform;
        return bar;
    }

    // The player: tagged, its body and animation, its reference, and a holster with the Beretta and
    // the knife; `extra` components go on before the reference.
    public static GameObject Player(GameObject root, out GameObject holster, params Type[] extra)
    {
        GameObject player = UiTest.Child(root, "Player");
        player.tag = "Player";
        player.AddComponent<BoxCollider>();
        player.AddComponent<Animation>();
        foreach (Type t in extra) player.AddComponent(t);
        PlayerPrincipalReference reference = player.AddComponent<PlayerPrincipalReference>();
        // jogador points back at the player itself, and the array of zombie follow points is left
        // empty.
        reference.jogador = player;
        reference.pointZombieFollow = new Transform[0];
        holster = UiTest.Child(player, "Weapons");
        holster.AddComponent<GerenciaArma>();
        // Each weapon sits on its own named child and uses that child's transform as its
        // weaponBone.
        PrimaryWeapon pistol = UiTest.Ui<PrimaryWeapon>(holster, "Beretta");
        pistol.weaponName = WEAPON_NAMES.Beretta;
        pistol.weaponBone = pistol.transform;
        WhiteWeapon knife = UiTest.Ui<WhiteWeapon>(holster, "Faca");
        knife.weaponName = WEAPON_NAMES.Faca;
        knife.weaponBone = knife.transform;
        return player;
    }

    // The seconds of the round clock, in frames of 0.02 s.
    public static void Seconds(float seconds)
    {
        // Example: Seconds(2.5f) runs 125 frames and Seconds(5.1f) runs 255. Rounding keeps a
        // float quotient just under a whole number from losing a frame.
        Engine.Frames((int)Math.Round(seconds / 0.02f));
    }

    public static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }
}

public class RoundTests : GameTest
{
    /// <summary>
    /// Loads the profile through recoveryIndexedData on every call, so each assertion reads it
    /// afresh.
    /// </summary>
    static UserProfile Profile() { return UserProfile.recoveryIndexedData(); }

    [Fact]
    public void J24_PlayARound_ClockHudPauseAndSelectMissionSaves()
    {
        Round r = Round.Build(maxSeconds: 120);
        Engine.Frame();
        // The full 120 s limit is shown right after the first frame.
        Assert.Equal(UtilsClass.formatTime(120), r.time.text);
        SceneController.addItem(new Gold100Points());
        // After 2.5 s of frames the clock shows 118, so the display moves in whole seconds.
        Round.Seconds(2.5f);
        Assert.Equal(UtilsClass.formatTime(118), r.time.text);
        Assert.Equal("100", r.gold.text);
        Assert.Equal("100.0%", r.life.progress_text.text);

        // Resume pauses the running round, sets the time scale to 0 and opens the GameSceneMenu.
        r.buttons.onClickResume();
        Assert.True(r.scene.isPaused());
        Assert.Equal(0f, Time.timeScale);
        GameSceneMenuHandler menu = Round.Find<GameSceneMenuHandler>();
        menu.onClickSelectMission();
        // Button1 confirms the dialog. The next frame saves the 100 gold, restores the time scale
        // to 1 and loads mission_scene.
        Round.Find<GameDialog>().onClickButton1();
        Engine.Frame();

        Assert.Equal("mission_scene", SceneManager.GetActiveScene().name);
        Assert.Equal(100, Profile().gold);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ResumeTogglesPauseAndHidesMenu()
    {
        Round r = Round.Build();
        Engine.Frame();
        // The first click pauses and the second resumes. After the next frame the menu is gone.
        r.buttons.onClickResume();
        r.buttons.onClickResume();
        Engine.Frame();
        Assert.False(r.scene.isPaused());
        Assert.Null(Round.Find<GameSceneMenuHandler>());
    }

    [Fact]
    public void RestartConfirmedSavesAndReloadsTheMission()
    {
        Round r = Round.Build();
        Engine.Frame();
        // The score set on the live stats is the one the restart saves into the profile.
        r.Stats.score = 10f;
        r.buttons.onClickResume();
        Round.Find<GameSceneMenuHandler>().onClickRestart();
        Round.Find<GameDialog>().onClickButton1();
        Engine.Frame();
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);
        Assert.Equal(10, Profile().score);
    }

    [Fact]
    public void ExitConfirmedLoadsMainMenu()
    {
        Round r = Round.Build();
        Engine.Frame();
        r.buttons.onClickResume();
        Round.Find<GameSceneMenuHandler>().onClickExit();
        Round.Find<GameDialog>().onClickButton1();
        Engine.Frame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void DeathCutsScoreAndGoldAndLeavesLifeSixty()
    {
        Round r = Round.Build();
        Engine.Frame();
        // Dying with 100 score and 100 gold saves 60 score, a loss of 40 that lostScore reports as
        // -40, along with 80 gold and 60 life.
        r.Stats.score = 100f;
        r.Stats.gold = 100f;
        r.Stats.setIDead();
        Round.Seconds(5.1f);                // the death message, then TimeFinishedScene ends the round

        UserProfile p = Profile();
        Assert.Equal(60, p.score);
        Assert.Equal(80, p.gold);
        Assert.Equal(60f, p.life, 3);
        Assert.Equal(-40L, InformationController.lostScore);
        Assert.Equal(SceneController.SAVE_MODE.DEAD, r.scene.saveMode);
        Assert.NotNull(Round.Find<ResultDialogManager>());
    }

    /// <summary>
    /// Example: 55 + 40 saves 95, while 75 + 40 = 115 stops at 100.
    /// </summary>
    [Theory]
    [InlineData(55f, 95f)]
    [InlineData(75f, 100f)]
    public void NormalEndAddsFortyLifeCappedAtMax(float life, float saved)
    {
        Round r = Round.Build();
        Engine.Frame();
        r.Stats.life = life;
        r.scene.finalizeScene();
        Assert.Equal(saved, Profile().life);
    }

    [Fact]
    public void DefensiveEndPaysForBarrierRepairs()
    {
        Round r = Round.Build(GAME_MODE.DEFENSIVE, MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE);
        Engine.Frame();
        // The saved score of 50 and gold of 33 come from billing the 100 of barrier recovery.
        r.Stats.addAmountLifeBarrierRecovery(100f);
        r.scene.finalizeScene();
        Assert.Equal(50, Profile().score);
        Assert.Equal(33, Profile().gold);
    }

    [Fact]
    public void RunnerEndPaysForTimeLeftAndLifeSaved()
    {
        Round r = Round.Build(GAME_MODE.RUNNER, maxSeconds: 100);
        Engine.Frame();
        // 49.5 s played plus one clock tick uses 50 of the 100 s.
        r.Stats.timePlayed = 49.5f;
        Round.Seconds(1.05f);                // one tick of the clock: 50 s left
        r.Stats.score = 100f;
        r.Stats.gold = 10f;
        r.Stats.life = 80f;
        r.scene.finalizeScene();
        // half the time left: +50% of score and gold; 80% life saved: +5 x 80 each
        Assert.Equal(100 + 50 + 400, Profile().score);
        Assert.Equal(10 + 5 + 400, Profile().gold);
    }

    [Fact]
    public void TimeOutEndsRoundWithFailedDialogThenResult()
    {
        // The 2.1 s of frames pass the 2 s limit, so the round stops with OUT_TIME and the
        // time-call dialog. After 5.1 s more the result dialog follows.
        Round r = Round.Build(maxSeconds: 2);
        Round.Seconds(2.1f);
        Assert.Equal(SceneController.SAVE_MODE.OUT_TIME, r.scene.saveMode);
        Assert.False(r.scene.getRunning());
        Assert.NotNull(Round.Find<TimeCallResultDialog>());
        Round.Seconds(5.1f);
        Assert.NotNull(Round.Find<ResultDialogManager>());
    }

    [Fact]
    public void DefensiveClockNeverEndsTheRound()
    {
        // A DEFENSIVE round keeps running past its 2 s limit, with the clock held at 0.
        Round r = Round.Build(GAME_MODE.DEFENSIVE, MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE, 2);
        Round.Seconds(3.1f);
        Assert.True(r.scene.getRunning());
        Assert.Equal(UtilsClass.formatTime(0), r.time.text);
    }

    [Fact]
    public void RoundAfterDeathStartsAtSixtyLife()
    {
        UserProfile p = Profile();
        // A saved life of 0 is read as 60 when the round builds.
        p.setLife(0f);
        UserProfile.saveIndexedData(p);
        Round r = Round.Build();
        Assert.Equal(60f, r.Stats.life, 3);
    }

    // ---------------------------------------------------------------- J25 items in a round

    static ItemScriptController Pickup(string action, bool persist = false)
    {
        GameObject go = new GameObject("Item", typeof(SphereCollider));
        // The item is built inactive so its action and particles are set before Awake. The same
        // particle prefab serves both fields.
        go.SetActive(false);
        ItemScriptController item = go.AddComponent<ItemScriptController>();
        item.action = action;
        item.persistItem = persist;
        item.particleGive = item.deadParticle = Resources.Load<GameObject>("round/Particle");
        go.SetActive(true);
        return item;
    }

    static void PlayerTakes(Round r, ItemScriptController item)
    {
        Engine.Frame();                                     // the item's Start makes its action
        item.gameObject.SendMessage("OnTriggerEnter", r.player.GetComponent<Collider>());
        Engine.Frames(5);                                   // stays past the 0.05 s delay
    }

    [Fact]
    public void J25_ItemsInARound_PickupsBindTimedCoefficientAndHudShowsIt()
    {
        Round r = Round.Build();
        ItemScriptController coins = Pickup("Gold100Points");
        PlayerTakes(r, coins);
        Assert.Equal(100f, r.Stats.gold);
        // Unity's == reports a destroyed component as null, so the taken pickup is gone.
        Assert.True(coins == null);

        // Once the clock binds the gold machine, the gold coefficient is 2, so the next 100-point
        // pickup adds 200: 100 + 200 = 300.
        PlayerTakes(r, Pickup("GoldMachineAction"));
        Round.Seconds(1.05f);                               // the clock binds timed items each second
        Assert.Equal(2f, r.Stats.D_goldCoeficient);
        PlayerTakes(r, Pickup("Gold100Points"));
        Assert.Equal(300f, r.Stats.gold);

        // Opening the panel fills one slot per active timed item: only Slot0 is in use and Slot1
        // stays hidden.
        r.itemsPanel.clickOpenClose();
        Text slot = r.itemsPanel.transform.Find("Slot0/Text").GetComponent<Text>();
        Assert.Equal(UtilsClass.formatTime(300), slot.text);
        Assert.True(r.itemsPanel.transform.Find("Slot0").GetComponent<Image>().enabled);
        Assert.False(r.itemsPanel.transform.Find("Slot1").GetComponent<Image>().enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void StrongerTimedItemIsReindexedAndWeakerWaits()
    {
        Round r = Round.Build();
        ColeteSimplesAction simple = new ColeteSimplesAction();
        ColeteRobustoAction strong = new ColeteRobustoAction();
        simple.initialize();
        strong.initialize();
        SceneController.addItem(simple);
        SceneController.addItem(strong);                    // both at the head: strong first
        LinkedList<ItemSceneBase> items = r.scene.getItensScene();
        items.Remove(strong);
        items.AddLast(strong);                              // weaker first: strong must re-index

        Round.Seconds(1.05f);
        // After the first tick the strong vest heads the list with D_defense at 0.8. After the
        // second tick D_defense is 0.6.
        Assert.Same(strong, items.First.Value);
        Assert.Equal(0.8f, r.Stats.D_defense);
        Round.Seconds(1.05f);
        Assert.Equal(0.6f, r.Stats.D_defense);
        Assert.Equal(300f - 1f, simple.getDuration());      // waited the second tick
        Assert.Equal(420f - 1f, strong.getDuration());
    }

    [Fact]
    public void TimedItemExpiresAndItsEffectEnds()
    {
        Round r = Round.Build();
        SlowMotionAction slow = new SlowMotionAction();
        slow.initialize();
        SceneController.addItem(slow);
        // The 10.5 s outlast the slow motion item, which leaves the list. One more second lets its
        // effect clear.
        Round.Seconds(10.5f);
        Assert.Empty(r.scene.getItensScene());
        Round.Seconds(1f);
        Assert.False(r.Stats.isSlowMotion());
    }

    [Fact]
    public void ItemRefusedStaysAndRetries()
    {
        Round r = Round.Build();
        Engine.Frame();
        // At maxLife the medicine is refused and the pickup stays. Once life drops to 50, the next
        // frame's retry applies it (50 + 15 = 65) and destroys the pickup.
        r.Stats.life = SceneController.maxLife;
        ItemScriptController medicine = Pickup("RemedioAction");
        PlayerTakes(r, medicine);
        Assert.True(medicine != null);                      // full life: not applied
        r.Stats.life = 50f;
        Engine.Frame();
        Assert.Equal(65f, r.Stats.life);
        Assert.True(medicine == null);
    }

    [Fact]
    public void TimedItemGainsPerSecondScaleByTheCombinedCoefficients()
    {
        Round r = Round.Build();
        DefensiveRulesAction rules = new DefensiveRulesAction();
        rules.initialize();
        SceneController.addItem(rules);
        Round.Seconds(1.05f);                               // D = P = 1: the gain as it is
        Assert.Equal(2f, r.Stats.gold, 3);
        Assert.Equal(1f, r.Stats.score, 3);
    }

    [Fact]
    public void HealsFromTheInventoryStopAtTheMaximumLife()
    {
        UserProfile p = Profile();
        p.items.Add(new UserItem().setValues("KitRemedioAction", 0f, 1, true));
        p.items.Add(new UserItem().setValues("RemedioAction", 0f, 1, true));
        // The items are saved before Build so the round's profile and inventory hold them.
        UserProfile.saveData(p);
        Round r = Round.Build();
        Engine.Frame();
        r.scene.createInventory();
        Engine.Frame();
        List<InventorySlotHandler> slots = Round.Find<InventoryHandler>().getSlots();
        // Slots are matched by the actionClass of their UserItem. Both the kit from 80 and the
        // remedy from 95 heal up to maxLife and no further.
        InventorySlotHandler kit = slots.Find(x => x.getSlotData() is UserItem u && u.actionClass == "KitRemedioAction");
        InventorySlotHandler remedy = slots.Find(x => x.getSlotData() is UserItem u && u.actionClass == "RemedioAction");

        r.Stats.life = 80f;
        kit.onClickAction();
        Assert.Equal(SceneController.maxLife, r.Stats.life);
        r.Stats.life = 95f;
        remedy.onClickAction();
        Assert.Equal(SceneController.maxLife, r.Stats.life);
    }

    [Fact]
    public void TrophyRecordsItsAchievementItemOnSave()
    {
        Round r = Round.Build();
        PlayerTakes(r, Pickup("EmeraldAction"));
        // EmeraldAction gives 500 gold, and saving the round adds one to the ESMERALDA achievement
        // count.
        Assert.Equal(500f, r.Stats.gold);
        r.scene.finalizeScene();
        ObvoZaPersist.AchievementItem item = ObvoZaPersist.AchievementContainer.recoveryData().achievementItems
            .Find(x => x.typeItem == ObvoZaPersist.AchievementItemClassEnum.ESMERALDA);
        Assert.Equal(1, item.count);
    }

    [Fact]
    public void InventoryUsesActivatesAndDeactivatesWithExclusions()
    {
        UserProfile p = Profile();
        p.items.Add(new UserItem().setValues("RemedioAction", 0f, 2, true));
        p.items.Add(new UserItem().setValues("ColeteSimplesAction", 300f, 1, false));
        UserProfile.saveData(p);
        Round r = Round.Build();
        Engine.Frame();
        // The robust vest is a persisted scene item, which is why it comes first among the three
        // slots.
        ColeteRobustoAction robust = new ColeteRobustoAction();
        robust.initialize();
        robust.setPersist(true);
        SceneController.addItem(robust);
        r.Stats.life = 50f;

        r.scene.createInventory();
        Engine.Frame();
        List<InventorySlotHandler> slots = Round.Find<InventoryHandler>().getSlots();
        Assert.Equal(3, slots.Count);                       // scene item first, then the profile's
        InventorySlotHandler remedy = slots.Find(x => x.getSlotData() is UserItem u && u.actionClass == "RemedioAction");
        InventorySlotHandler simple = slots.Find(x => x.getSlotData() is UserItem u && u.actionClass == "ColeteSimplesAction");

        // At 50 life the remedy heals 15 to 65, and its count drops from 2 to 1.
        remedy.onClickAction();
        Assert.Equal(65f, r.Stats.life);
        Assert.Equal("1x", remedy.textInfo.text);

        simple.onClickAction();                             // activates; the robust vest goes back
        Assert.Single(r.scene.getItensScene());
        Assert.IsType<ColeteSimplesAction>(r.scene.getItensScene().First.Value);
        // The robust vest goes back into the profile disabled, with its full 420 s duration.
        UserItem back = r.scene.profile.getItemsSearcher()["ColeteRobustoAction"];
        Assert.False(back.enabled);
        Assert.Equal(420f, back.duration);
    }
}
