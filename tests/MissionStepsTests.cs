/*
 * Builds mission levels in code and drives the story and defensive step managers through their
 * timed and triggered steps. StepLevel assembles a level under an inactive root, so every
 * component's fields are set before anything wakes, as in a loaded scene. Each test adds its step
 * component and that component's references between the constructor and Wake. It then fires the
 * start trigger, advances simulated time with Seconds, and reads the private step counter through
 * Step. Along with the step, it checks spawner settings, objectives, saved mission stats and which
 * dialogs are open.
 */
using System;
using Fenvario;
using MissionProperties;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// A mission level as its scene holds it, kept asleep until Wake: the camera (SceneController with
// its prefabs from Resources/round, the camera follow), the HUD the round updates, the action
// buttons, the player (life, weapons holstered after they register), the spawner (woken but not
// spawning: zombies are J29/J30's), the objectives and the settings the sounds read.
public class StepLevel
{
    /// <summary>
    /// Parent of everything Add creates. It stays inactive until Wake, so Awake and Start on its
    /// children run only after the test has filled in their fields.
    /// </summary>
    public GameObject root;
    public SceneController scene;
    public GameObject player;
    public SpawnController spawn;
    public MissionObjectives objectives;
    /// <summary>
    /// Handed back by Round.Player, and switched off by Wake after the level's first activation.
    /// </summary>
    GameObject holster;

    /// <summary>
    /// The two weapons are saved before the player exists. The settings object is not parented to
    /// root, so it is active and awake straight away. maxSeconds goes to Round.Prefabs with the
    /// mode and mission: the defensive tests pass 300 to 600 and the story tests pass 0.
    /// </summary>
    public StepLevel(GAME_MODE mode, MissionTypes mission, float maxSeconds)
    {
        KRound.SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 13);
        KRound.SaveWeapon(WEAPON_NAMES.Faca, WEAPON_TYPE.White, 13);
        new GameObject("settings", typeof(SettingsController));
        root = new GameObject("Level");
        // Deactivated before anything is parented to it, so no child's Awake runs during setup.
        root.SetActive(false);

        // The camera carries the SceneController and both follow components. The story tests read
        // FollowTarget.instance to see whether a camera pan is still running.
        GameObject camera = Add("Main Camera", typeof(Camera), typeof(SceneController), typeof(SmoothFollowCSharp), typeof(FollowTarget));
        scene = camera.GetComponent<SceneController>();
        Round.Prefabs(scene, mode, mission, maxSeconds);
        Round.Hud(scene, root);
        Add<StatsItemsHandler>("ItemsPanel").statsItemsDuration = Add<Image>("Durations").rectTransform;
        ActionButtonsHandler buttons = Add<ActionButtonsHandler>("ActionButtons");
        buttons.reload = UiTest.Ui<Image>(Add("Reload"), "Icon").rectTransform;
        buttons.reloadGun = UiTest.Ui<Image>(Add("ReloadGun"), "Icon").rectTransform;

        player = Round.Player(root, out holster, typeof(AudioSource), typeof(MeshRenderer));
        // Added after Round.Player returns, so it can take the AudioSource and MeshRenderer that
        // Round.Player was asked to put on the player.
        CharacterLifeController body = player.AddComponent<CharacterLifeController>();
        body.heart = player.GetComponent<AudioSource>();
        body.blood_GUI = Add<GUITexture>("Blood");
        body.characterRenderer = player.GetComponent<MeshRenderer>();
        body.minLifeHeartBeat = 20;

        spawn = Add<SpawnController>("Spawn");
        // The spawner is disabled, so it wakes with the level but its own per-frame update does
        // not run. The tests read enableSpawn and the wave values that the mission steps set on
        // it.
        spawn.enabled = false;
        objectives = Add<MissionObjectives>("Objectives");
        // The arrays are sized, not filled. The tests read three finished secondary objectives and
        // index the primary ones at 1. The gold and score rewards line up with the three secondary
        // slots.
        objectives.primaryObjective = new TRANSLATABLE_TERMS[2];
        objectives.secundaryObjective = new TRANSLATABLE_TERMS[3];
        objectives.rewardGoldSecundaryObjective = new[] { 10, 20, 30 };
        objectives.rewardScoreSecundaryObjective = new[] { 1, 2, 3 };
        objectives.missionGoldReward = 100;
    }

    /// <summary>
    /// worldPositionStays is false, so the child keeps its local values under root. Objects added
    /// before Wake wait for it, while objects added later wake as soon as they are added.
    /// </summary>
    public GameObject Add(string name, params Type[] types)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(root.transform, false);
        foreach (Type t in types) go.AddComponent(t);
        return go;
    }

    public T Add<T>(string name) where T : Component
    {
        return Add(name).AddComponent<T>();
    }

    public ApplyVolumeSound Sound(string name)
    {
        GameObject go = Add(name, typeof(AudioSource));
        // Each sound gets a generated mono clip of 44100 × 60 samples at 44100 Hz. That is one
        // minute, which outlasts the longest single wait in these tests without needing audio
        // assets.
        go.GetComponent<AudioSource>().clip = AudioClip.Create(name, 44100 * 60, 1, 44100, false);
        return go.AddComponent<ApplyVolumeSound>();
    }

    // The guide arrow's manager: its arrow, centred on itself, the way starting at `first`.
    public GAPSManager Gaps(GAPSWayPoint first)
    {
        // The arrow is a child named Arrow, and the arrow is centred on the manager's own
        // transform.
        GAPSManager gaps = Add<GAPSManager>("GAPS");
        gaps.pathIndicator = UiTest.Ui<Transform>(gaps.gameObject, "Arrow").gameObject;
        gaps.centerIndicator = gaps.transform;
        gaps.firstWayPoint = first;
        return gaps;
    }

    public static TRANSLATABLE_TERMS[] Terms(int count)
    {
        TRANSLATABLE_TERMS[] terms = new TRANSLATABLE_TERMS[count];
        // Entries are the enum values 1 to count, so Terms(2) gives the terms numbered 1 and 2.
        // The missions only need arrays of the right length.
        for (int i = 0; i < count; i++) terms[i] = (TRANSLATABLE_TERMS)(i + 1);
        return terms;
    }

    // The level wakes as a loaded scene does; the weapons registered, the holster is put away.
    public void Wake()
    {
        // Activating root wakes every child together. The holster goes off only after that, so its
        // weapons have registered first. The frame then runs Start on everything.
        root.SetActive(true);
        holster.SetActive(false);
        Engine.Frame();
    }

    // The trigger the player starts the mission on: a StepManagerNextStep handler.
    public void StartTrigger()
    {
        // One-hit, tagged for Player and firing StepManagerNextStep. Entering it moves a waiting
        // mission to step 1, which the tests check right after.
        Enter(Trigger<TriggerManager>("Player", "StepManagerNextStep", true).gameObject);
    }

    // The player walks into a trigger (its Start run first, as the engine does).
    public void Enter(GameObject trigger)
    {
        // The frame runs first, so a trigger created just before, such as StartTrigger's, has had
        // its Start called when the message arrives. OnTriggerEnter is sent by name with the
        // player's collider, so no physics step is involved.
        Engine.Frame();
        trigger.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
    }

    // A trigger as the scene holds it: its fields set before it wakes.
    public static T Trigger<T>(string tag, string eventClass, bool oneHit, Action<T> fields = null) where T : TriggerManager
    {
        // The object is disabled before the trigger is added. That way the tag, event class,
        // one-hit flag and any extra fields are in place when it is enabled. It is not parented to
        // the level root, so it wakes as soon as it is activated.
        GameObject go = new GameObject(typeof(T).Name, typeof(BoxCollider));
        go.SetActive(false);
        T trigger = go.AddComponent<T>();
        trigger.triggerTag = tag;
        trigger.eventClass = eventClass;
        trigger.oneHit = oneHit;
        if (fields != null) fields(trigger);
        go.SetActive(true);
        return trigger;
    }

    public static void Seconds(float seconds, float frame = 0.05f)
    {
        // Time advances in fixed steps of frame seconds, 0.05 by default, and the frame count is
        // rounded. So Seconds(10.5f) runs 210 frames and Seconds(1.1f) runs 22.
        Engine.Frames((int)Math.Round(seconds / frame), frame);
    }

    public static int Open<T>() where T : Object
    {
        // Counts only active objects of type T; the tests use it to see how many dialogs are open.
        return Object.FindObjectsOfType<T>().Length;
    }
}

public class MissionStepsTests : GameTest
{
    internal static byte Step(StepManager m)
    {
        // step is private, so it is read by reflection. The unboxing cast to byte succeeds only
        // while the field is stored as a byte.
        return (byte)typeof(StepManager).GetField("step", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m);
    }

    internal static StepLevel DefensiveTwo(out MissionStepsDefensiveTwo mission, out GameObject[] barriers)
    {
        // A defensive round of 300 seconds. The mission gets two begin terms and one term for each
        // other message, and the four barriers are returned to the caller.
        StepLevel level = new StepLevel(GAME_MODE.DEFENSIVE, MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_TWO, 300);
        mission = level.Add<MissionStepsDefensiveTwo>("Steps");
        mission.beginMessage = StepLevel.Terms(2);
        mission.messageSpawnLvl1 = mission.messageSpawnLvl2 = mission.messageArrived = StepLevel.Terms(1);
        mission.messageCompleted = mission.messageBarrierDestroyed = StepLevel.Terms(1);
        mission.backgroundSound = level.Sound("Background");
        mission.alertZombiesSound = level.Sound("Alert");
        // The MissionConcluded prefab is the dialog the test expects to end the round and open a
        // ResultDialogManager.
        mission.completedMissionDialog = Round.Prefab("round/MissionConcluded");
        barriers = new GameObject[4];
        for (int i = 0; i < 4; i++) barriers[i] = level.Add("Barrier" + i);
        mission.barrier1 = barriers[0]; mission.barrier2 = barriers[1];
        mission.barrier3 = barriers[2]; mission.barrier4 = barriers[3];
        level.Wake();
        return level;
    }

    [Fact]
    public void J34_StoryAndDefensiveMissions_TimedDefenceRunsItsWavesToSuccess()
    {
        MissionStepsDefensiveTwo mission;
        GameObject[] barriers;
        StepLevel level = DefensiveTwo(out mission, out barriers);

        // Step 1 pauses the scene and keeps spawning off. Step 2 unpauses the scene, and step 3
        // turns spawning on 10.5 s later.
        level.StartTrigger();
        Assert.Equal(1, Step(mission));
        Assert.True(level.scene.isPaused());
        Assert.False(level.spawn.enableSpawn);
        StepLevel.Seconds(10.5f);                       // two guide messages of 5 s each, the clock stopped
        Assert.Equal(2, Step(mission));
        Assert.False(level.scene.isPaused());
        StepLevel.Seconds(10.5f);
        Assert.Equal(3, Step(mission));
        Assert.True(level.spawn.enableSpawn);

        StepLevel.Seconds(140);                         // past 150 s played: the first wave
        // The first wave sets a scene maximum of 15 zombies with a 2 s spawn delay.
        Assert.Equal(15f, level.spawn.getMaxZombiesScene());
        Assert.Equal(2f, level.spawn.getDelaySpawn());
        StepLevel.Seconds(135);                         // past 282 s: spawning off
        Assert.False(level.spawn.enableSpawn);
        StepLevel.Seconds(22);                          // the limit reached, the completed message
        Assert.Equal(4, Step(mission));
        Assert.Equal(MissionObjectives.STATE_MISSION_ELEMENTS.FIRST_COMPLETED, level.objectives.getMissionState());
        Assert.Equal(new[] { false, true, true }, level.objectives.getFinishedSecundaryObjectives());
        StepLevel.Seconds(6);                           // the completed dialog ends the round
        Assert.Equal(1, StepLevel.Open<ResultDialogManager>());
        // Conclusion is checked in the saved mission stats, not only through the result dialog
        // being open.
        Assert.True(MissionStats.loadMissionStats(MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_TWO).isConcluded());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void KillCountDefenceSetsWavesByKillsAndFailsOutOfTimeWithoutItsKills()
    {
        // A 600-second defence. After the begin message and grace period it reaches step 3 with a
        // maximum of 11 zombies.
        StepLevel level = new StepLevel(GAME_MODE.DEFENSIVE, MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SEVEN, 600);
        MissionStepsDefensiveSeven mission = level.Add<MissionStepsDefensiveSeven>("Steps");
        mission.beginMessage = mission.hardMessage = mission.expertMessage = mission.completedMessage = StepLevel.Terms(1);
        mission.barrierFailMessage = mission.objectiveFailMessage = mission.arrivingMessage = mission.quietMessage = StepLevel.Terms(1);
        mission.backgrundSound = level.Sound("Background");
        mission.alertZombieSound = level.Sound("Alert");
        mission.actionBackground = level.Sound("Action");
        mission.zombieNearSound = level.Sound("Near");
        mission.topBarrier = level.Add("Top");
        mission.bottomBarrier = level.Add("Bottom");
        level.Wake();
        level.StartTrigger();
        StepLevel.Seconds(21);                          // begin message, then 15 s of grace
        Assert.Equal(3, Step(mission));
        Assert.Equal(11f, level.spawn.getMaxZombiesScene());

        // Writing 40 into the kill count lets the next 1.1 s of steps raise the wave to a maximum
        // of 14 and a minimum of 5.
        level.scene.stats.countDeadZoobies = 40;
        StepLevel.Seconds(1.1f);
        Assert.Equal(14f, level.spawn.getMaxZombiesScene());
        Assert.Equal(5f, level.spawn.getMinZombiesScene());

        StepLevel.Seconds(230);                         // 240 s played without 130 kills, the fail message
        // Running out of time without the kills ends on step 9 with saveMode OUT_TIME and one
        // TimeCallResultDialog open, and the second primary objective stays unfinished.
        Assert.Equal(9, Step(mission));
        Assert.Equal(SceneController.SAVE_MODE.OUT_TIME, level.scene.saveMode);
        Assert.Equal(1, StepLevel.Open<TimeCallResultDialog>());
        Assert.False(level.objectives.getFinishedPrimaryObjectives()[1]);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void StoryMissionRunsBossRevealPanAndBarrierMoveToSuccess()
    {
        StepLevel level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_HISTORY_MISSION_TWELVE, 0);
        MissionTwelveSteps mission = level.Add<MissionTwelveSteps>("Steps");
        mission.beginMessage = mission.appearBossMessage = mission.messagebarrier = mission.messagePosBarrier = StepLevel.Terms(1);
        mission.timeToDestroyAppearBossMessage = 5;
        // Each mission trigger is a one-hit StepManagerNextStep trigger created inactive, so the
        // mission itself reveals them one at a time.
        mission.triggerBoss = NextStepTrigger(level);
        mission.barrierTrigger = NextStepTrigger(level);
        mission.pointPlayerBarrier = NextStepTrigger(level);
        mission.finalizePointPlayer = NextStepTrigger(level);
        mission.bossAndZombies = level.Add("Boss");
        mission.bossAndZombies.SetActive(false);
        mission.zombiesAfterBarrier = level.Add("MoreZombies");
        mission.zombiesAfterBarrier.SetActive(false);
        mission.targetLook = level.Add("Look").transform;
        mission.targetLook.position = new Vector3(10, 0, 0);
        mission.barrierTransform = level.Add("Barrier").transform;
        mission.newPosBarrier = new Vector3(3, 0, 4);
        mission.blockBarrier = level.Add("Block");
        mission.completedMission = Round.Prefab("round/MissionConcluded");
        mission.alertSound = level.Sound("Alert");
        mission.actionSound = level.Sound("Action");
        mission.backgroundSound = level.Sound("Background");
        // The two waypoints are linked both ways, so the guide arrow has a path from WP1 to WP2.
        GAPSWayPoint first = level.Add<GAPSWayPoint>("WP1"), second = level.Add<GAPSWayPoint>("WP2");
        first.point = first.transform;
        second.point = second.transform;
        second.transform.position = new Vector3(0, 0, 10);
        first.next = second;
        second.last = first;
        mission.gapsController = level.Gaps(first);
        level.Wake();

        level.StartTrigger();
        StepLevel.Seconds(5.5f);
        Assert.Equal(2, Step(mission));
        Assert.True(mission.triggerBoss.activeSelf);
        // Entering the boss trigger activates the boss group, hides the move analog and starts the
        // camera pan toward targetLook. The next 7 s covers the pan and the return, and step 4
        // then turns spawning on.
        level.Enter(mission.triggerBoss);
        Assert.True(mission.bossAndZombies.activeSelf);
        Assert.False(level.scene.moveAnalog.activeSelf);
        Assert.True(FollowTarget.instance.getIsFollow());
        StepLevel.Seconds(7);                           // the pan there, the stay, the way back
        Assert.Equal(4, Step(mission));
        Assert.True(level.spawn.enableSpawn);
        // The barrier trigger turns spawning off. After its 5 s message, the barrier point moves
        // the barrier to newPosBarrier and advances the guide to WP2. The final point destroys
        // blockBarrier and finishes at step 8.
        level.Enter(mission.barrierTrigger);
        Assert.False(level.spawn.enableSpawn);
        StepLevel.Seconds(5.5f);
        Assert.Equal(6, Step(mission));
        level.Enter(mission.pointPlayerBarrier);
        Assert.Equal(new Vector3(3, 0, 4), mission.barrierTransform.localPosition);
        Assert.Same(second, mission.gapsController.getActualWayPoint());
        level.Enter(mission.finalizePointPlayer);
        // Unity's overloaded equality reports a destroyed object as null, which Assert.Null does
        // not see, so the test compares with == null.
        Assert.True(mission.blockBarrier == null);
        Assert.Equal(8, Step(mission));
        Assert.Equal(MissionObjectives.STATE_MISSION_ELEMENTS.FIRST_COMPLETED, level.objectives.getMissionState());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MissionSixCarTakesDamageOnceItsRummagePointIsReached()
    {
        StepLevel level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_HISTORY_MISSION_SIX, 0);
        MissionSixManager mission = level.Add<MissionSixManager>("Steps");
        mission.beginMessage = mission.rummageMessage1 = mission.rummageMessage2 = mission.rummageMessage3 = StepLevel.Terms(1);
        GameObject body = level.Add("Car", typeof(BoxCollider), typeof(MeshRenderer), typeof(LineRenderer));
        ExplosionCar car = body.AddComponent<ExplosionCar>();
        // With infinityLife set, a 120-point hit must leave the car's life unchanged until the
        // player enters the first rummage point. After that, the same hit takes 120 off.
        car.infinityLife = true;
        car.lifeBar = body.AddComponent<LifeBarController>();
        car.lifeBar.lifeBar = body.GetComponent<LineRenderer>();
        // The car is set on the trigger before it wakes, and the trigger is then switched off so
        // the mission can activate it.
        RummagePointTrigger point = StepLevel.Trigger<RummagePointTrigger>("Player", "", true, t => t.car = car);
        point.gameObject.SetActive(false);
        mission.rummagePoints = new[] { point.gameObject, level.Add("NextPoint") };
        mission.rummagePoints[1].SetActive(false);
        mission.wpRummagePoints = new[] { level.Add<GAPSWayPoint>("WP1"), level.Add<GAPSWayPoint>("WP2") };
        mission.wpShelter = level.Add<GAPSWayPoint>("Shelter");
        // Each waypoint's point is its own transform, and the guide starts at the shelter.
        foreach (GAPSWayPoint wp in new[] { mission.wpShelter, mission.wpRummagePoints[0], mission.wpRummagePoints[1] }) wp.point = wp.transform;
        mission.gapsController = level.Gaps(mission.wpShelter);
        level.Wake();

        level.StartTrigger();
        StepLevel.Seconds(5.5f);
        Assert.Equal(3, Step(mission));
        float full = car.getLife();
        car.onHit(120, body.transform.position, Vector3.forward);
        Assert.Equal(full, car.getLife());
        level.Enter(point.gameObject);
        car.onHit(120, body.transform.position, Vector3.forward);
        Assert.Equal(full - 120, car.getLife());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MissionFiveWarnsOfTheFirstHardWaveWhenItComes()
    {
        StepLevel level = new StepLevel(GAME_MODE.DEFENSIVE, MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FIVE, 400);
        MissionStepsDefensiveFive mission = level.Add<MissionStepsDefensiveFive>("Steps");
        mission.beginMessage = mission.messageFirstExpert = mission.messageQuiet = mission.messageArrived = StepLevel.Terms(1);
        mission.messageCompleted = mission.messageFail = mission.messageBarrierDestroyed = StepLevel.Terms(1);
        // A single Yes term, so the warning dialog's text can be compared with that term's
        // translation.
        mission.messageFirstHard = new[] { TRANSLATABLE_TERMS.Yes };
        mission.backgroundSound = level.Sound("Background");
        mission.actionSound = level.Sound("Action");
        mission.alertZombieSound = level.Sound("Alert");
        mission.barrierBottom = level.Add("Bottom");
        mission.barrierLeft = level.Add("Left");
        mission.barrierRight = level.Add("Right");
        level.Wake();
        level.StartTrigger();

        // No GuideDialog is open before the hard wave. Past 60 s of play the maximum goes from 17
        // to 19 and the dialog shows the translated Yes.
        StepLevel.Seconds(15.5f);                       // begin message, 10 s of grace: the normal wave
        Assert.Equal(3, Step(mission));
        Assert.Equal(17f, level.spawn.getMaxZombiesScene());
        Assert.Equal(0, StepLevel.Open<GuideDialog>());
        StepLevel.Seconds(51);                          // past 60 s played: the first hard wave, announced
        Assert.Equal(19f, level.spawn.getMaxZombiesScene());
        Assert.Equal(T(TRANSLATABLE_TERMS.Yes), Object.FindObjectOfType<GuideDialog>().dialogText.text);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MissionSevenOpeningGivesBackButtonsAndSpawningWhenThePanOutlastsItsFirstMessage()
    {
        StepLevel level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_HISTORY_MISSION_SEVEN, 0);
        MissioSevenBegin begin = level.Add<MissioSevenBegin>("Begin");
        begin.initialBanner = level.Add("Banner");
        begin.message = begin.message2 = TRANSLATABLE_TERMS.Yes;
        begin.target = level.Add("Target").transform;
        begin.target.position = new Vector3(0, 0, 20);
        begin.stayTime = 6;                             // 0.5 s there, 6 s stay, 0.5 s back: past the first 5 s message
        GameObject zombie = level.Add("Zombie", typeof(BoxCollider));
        // The zombie is switched off before its ZumbiController is added, so the controller does
        // not wake yet.
        zombie.SetActive(false);
        zombie.AddComponent<ZumbiController>();
        begin.zombie = zombie.GetComponent<Collider>();
        begin.limitation1 = level.Add("Limit1", typeof(BoxCollider)).GetComponent<Collider>();
        begin.limitation2 = level.Add("Limit2", typeof(BoxCollider)).GetComponent<Collider>();
        begin.surpriseSound = level.Sound("Surprise");
        begin.alertZombieSound = level.Sound("Alert");
        begin.actionSound = level.Sound("Action");
        begin.backgroundSound = level.Sound("Background");
        level.Wake();
        // Buttons and spawning are switched off right after Wake, and the banner is destroyed
        // before any time runs.
        level.scene.setVisibledButtons(false, false, false, false, false);
        level.spawn.setEnable(false);

        Object.Destroy(begin.initialBanner);
        // Timing: the pan takes 0.5 s there, 6 s of stay and 0.5 s back, 7 s in all. At 5.5 s the
        // camera is still following and spawning is off. By 8 s following has ended, spawning is
        // on and the analog is shown. By 11 s the component has destroyed itself.
        StepLevel.Seconds(5.5f);                        // the second message is up, the pan goes on
        Assert.True(FollowTarget.instance.getIsFollow());
        Assert.False(level.spawn.enableSpawn);
        StepLevel.Seconds(2.5f);
        Assert.False(FollowTarget.instance.getIsFollow());
        Assert.True(level.spawn.enableSpawn);
        Assert.True(level.scene.moveAnalog.activeSelf);
        StepLevel.Seconds(3);                           // the second message ends the sequence
        Assert.True(begin == null);
        Assert.Equal(0, StepLevel.Open<GuideDialog>());
        Assert.Empty(Engine.Exceptions);
    }

    static GameObject NextStepTrigger(StepLevel level)
    {
        // Made like the start trigger but switched off at once, so it stays inert until the
        // mission activates it; the story test checks triggerBoss is active at step 2 before
        // entering it.
        GameObject go = StepLevel.Trigger<TriggerManager>("Player", "StepManagerNextStep", true).gameObject;
        go.SetActive(false);
        return go;
    }
}
