/*
 * Drives the level's props through Engine frames and checks what they leave behind: barriers that
 * lose life, are repaired while the player touches them and break; explosion damage by distance
 * band; searchable cars and houses with their tap-to-search button; a time bomb, gas tanks, a
 * statue that wakes zombies and a spawn block that replaces dead ones. Most tests build objects
 * through KRound, often wiring a component while its object is inactive and activating it last.
 * They then step frames and assert on lives, stats, clone counts and Engine.Exceptions. Barrier,
 * Car, SearchButton, Search and Tap are shared builders; Copies counts spawned clones by name.
 */
using UnityEngine.UI;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LevelObjectsTests : GameTest
{
    /// <summary>
    /// Builds a barrier with every part its controller reads: a line as life bar, a renderer, a
    /// repair emitter and the round's dust and debris assets. It is wired while asleep and
    /// activated last, so the controller's start-up finds every field set. repairPerSecond is 5,
    /// which the repair tests turn into 10 life over 100 frames.
    /// </summary>
    internal static BarrierController Barrier(KRound r, Vector3 at, barrierType type, float life)
    {
        GameObject go = KRound.Sleeping("barrier", typeof(BoxCollider), typeof(MeshRenderer), typeof(LineRenderer), typeof(LifeBarController), typeof(EllipsoidParticleEmitter), typeof(BarrierController));
        go.tag = "RoadBlock";
        go.transform.position = at;
        go.GetComponent<LifeBarController>().lifeBar = go.GetComponent<LineRenderer>();
        BarrierController b = go.GetComponent<BarrierController>();
        b.typeBarrier = type;
        b.life = life;
        b.repairPerSecond = 5;
        b.renderObj = new Renderer[] { go.GetComponent<MeshRenderer>() };
        b.repairParticle = go.GetComponent<EllipsoidParticleEmitter>();
        b.dustParticle = r.Asset("dust");
        b.destroyedBarrier = r.Asset("debris");
        b.instantiatePosY = go.transform;
        go.SetActive(true);
        return b;
    }

    /// <summary>
    /// Counts game objects whose name matches exactly; instances made from an asset carry Unity's
    /// "(Clone)" suffix, so callers pass the asset name with it.
    /// </summary>
    static int Copies(string name)
    {
        int n = 0;
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) if (go.name == name) n++;
        return n;
    }

    [Fact]
    public void J31_BarrierLosesLifeIsRepairedAndBreaksExplosionsHurtByDistance()
    {
        KRound r = new KRound(mode: GAME_MODE.DEFENSIVE);
        BarrierController wall = Barrier(r, new Vector3(0, 0, 3), barrierType.ZombieAttackBarrier, 200);
        wall.positionBarrier = DABSManager.BARRIER_POS.TOP;
        // A prop with 30 life, so the 40-point hit later breaks it.
        DestroyableObject crate = r.Prop(new Vector3(5, 0, 0), 30);
        Engine.Frame();

        // decLife returns true while the barrier still stands: 200 - 50 leaves 150.
        Assert.True(wall.decLife(50));
        Assert.Equal(150f, wall.getLife());
        // One frame lets the damage reach the indicator arrows before they are read.
        Engine.Frame();
        GameObject[] arrows = r.scene.getDABSInstance().barrierIndicators;   // the wall took the first slot for TOP
        Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(arrows, a => a.activeSelf));
        Collider player = r.player.GetComponent<Collider>();
        // Contact with the player starts repair: 5 a second for 2 s adds 10, so 150 becomes 160,
        // and the round's stats record the same 10 as recovered barrier life.
        wall.SendMessage("OnCollisionEnter", new Collision(wall.GetComponent<Collider>(), player));
        Engine.Frames(100);   // 2 s at 5 a second
        wall.SendMessage("OnCollisionExit", new Collision(wall.GetComponent<Collider>(), player));
        Assert.Equal(160f, wall.getLife(), 1);
        Assert.Equal(10f, r.scene.stats.amountRecoveryLifeBarrier, 1);
        // After the player leaves, ten more frames add nothing.
        Engine.Frames(10);
        Assert.Equal(160f, wall.getLife(), 1);

        GameObject blast = new GameObject("explosion", typeof(SphereCollider), typeof(ExplosionDamage));
        ExplosionDamage e = blast.GetComponent<ExplosionDamage>();
        // With area 10 the bands traced in ExplosionDamageBands apply. The wall, 3 units off,
        // takes the medium half of 100, so 160 falls to 110. The player at the centre takes the
        // full 100 times playerCoeficient 0.1, which is 10.
        e.damage = 100; e.area = 10; e.maxDamageArea = 0.3f; e.mediumDamageArea = 0.4f;
        e.mediumDamageAreaCoeficient = 0.5f; e.minDamageAreaCoeficient = 0.2f;
        e.zombieTag = "Enemy"; e.playerTag = "Player"; e.carTag = "Car"; e.damagePlayer = true; e.playerCoeficient = 0.1f;
        float life = r.scene.stats.getLife();
        blast.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());   // 3 away: medium band
        blast.SendMessage("OnTriggerEnter", player);                          // 0 away: full, times the player's share
        Assert.Equal(110f, wall.getLife(), 1);
        Assert.Equal(life - 10, r.scene.stats.getLife(), 1);

        // 40 against the crate's 30 breaks it, and 500 against the wall's 110 makes decLife return
        // false as the wall breaks.
        crate.onHit(40, Vector3.zero, Vector3.forward);
        Assert.False(wall.decLife(500));
        // One frame later each break has left exactly one remnant clone. Both originals compare
        // equal to null, Unity's test for a destroyed object, and the wall's indicator slot is off
        // again.
        Engine.Frame();
        Assert.Equal(1, Copies("crate_destroyed(Clone)"));
        Assert.Equal(1, Copies("debris(Clone)"));
        Assert.True(crate == null);
        Assert.True(wall == null);
        Assert.False(arrows[0].activeSelf);
        // No component threw during any frame.
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ExplosionDamageBands()
    {
        KRound r = new KRound();
        GameObject blast = new GameObject("explosion", typeof(SphereCollider), typeof(ExplosionDamage));
        ExplosionDamage e = blast.GetComponent<ExplosionDamage>();
        e.damage = 100; e.area = 10; e.maxDamageArea = 0.3f; e.mediumDamageArea = 0.4f;
        e.mediumDamageAreaCoeficient = 0.5f; e.minDamageAreaCoeficient = 0.2f;
        e.zombieTag = "Enemy"; e.playerTag = "Player"; e.carTag = "Car";
        // Each barrier starts at 1000 against damage 100. At 2.9 units it loses all 100 (900
        // left), at 6.9 half, 50 (950), and at 7.1 a fifth, 20 (980). So the medium band ends
        // between 6.9 and 7.1, in line with (0.3 + 0.4) x 10 = 7.
        float[] at = { 2.9f, 6.9f, 7.1f };
        float[] left = { 900, 950, 980 };
        for (int i = 0; i < at.Length; i++)
        {
            BarrierController b = Barrier(r, new Vector3(at[i], 0, 0), barrierType.PlayerAttackBarrier, 1000);
            // A frame before each blast lets the new barrier start up.
            Engine.Frame();
            blast.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
            Assert.Equal(left[i], b.getLife(), 1);
        }
        // After 30 frames the blast's collider is disabled and it hurts nothing more.
        Engine.Frames(30);   // the blast hurts for timeDamage seconds only
        Assert.False(blast.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void BarrierRepairStopsAtFullLifeAndOnlyForZombieBarriers()
    {
        KRound r = new KRound();
        BarrierController wall = Barrier(r, new Vector3(0, 0, 3), barrierType.ZombieAttackBarrier, 200);
        BarrierController fence = Barrier(r, new Vector3(3, 0, 3), barrierType.PlayerAttackBarrier, 200);
        Engine.Frame();
        // The zombie-attack wall drops to 198.
        wall.decLife(2);
        // A hit takes the player-attack fence from 200 to 198; decLife then reports it standing
        // but takes nothing from it.
        fence.onHit(2, Vector3.zero, Vector3.forward);
        Assert.True(fence.decLife(50));   // zombies' damage does not reach a player-attack barrier
        Assert.Equal(198f, fence.getLife());
        // Both get the player's touch, but only the zombie-attack wall is repaired, and only back
        // to 200. 100 frames could add 10, yet the stats record 2, the life actually restored.
        foreach (BarrierController b in new[] { wall, fence })
            b.SendMessage("OnCollisionEnter", new Collision(b.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(100);
        Assert.Equal(200f, wall.getLife());
        Assert.Equal(2f, r.scene.stats.amountRecoveryLifeBarrier, 2);
        Assert.Equal(198f, fence.getLife());
    }

    [Fact]
    public void J32_SearchButtonAppearsAndATapDropsTheFixedItem()
    {
        KRound r = new KRound();
        // The medkit is the spawner's item; this spot's fixed key is what the tap below must drop.
        GameObject medkit = r.Asset("medkit");
        r.Spawner(medkit);
        GameObject button = r.Asset("searchButton", typeof(BoxCollider), typeof(SearchButtonController));
        button.transform.position = new Vector3(0, 3, 0);
        // A layer mask of -1 has every bit set, so the button's raycast hits any layer.
        button.GetComponent<SearchButtonController>().layerRayCast = -1;
        r.scene.button_search = button;
        GameObject car = KRound.Sleeping("car", typeof(BoxCollider), typeof(RummageSystem));
        car.transform.position = new Vector3(0, 1, 1.5f);
        RummageSystem rummage = car.GetComponent<RummageSystem>();
        GameObject trunk = new GameObject("trunk");
        trunk.transform.position = new Vector3(-0.5f, 1, 1f);   // on the player's side of the car
        rummage.parentHouses = new[] { trunk.transform };
        // searched starts empty; the asserts below show it then holds one byte per spot.
        rummage.searched = new byte[0];
        rummage.fixedItemObject = new[] { r.Asset("key") };
        rummage.keyStats = new[] { "" };
        car.SetActive(true);
        // 100 frames let the round settle before the player arrives.
        Engine.Frames(100);

        // The button must not show within 10 frames of contact but must show by the 25th, and
        // marks spot 0 as searched when it does.
        car.SendMessage("OnCollisionEnter", new Collision(car.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(10);
        Assert.Null(GameObject.Find("searchButton(Clone)"));
        Engine.Frames(15);
        GameObject shown = GameObject.Find("searchButton(Clone)");
        Assert.NotNull(shown);
        Assert.True(rummage.isSearched(0));

        // The tap is one began touch at the button's screen point, taken from the main camera; the
        // touches are then cleared for the following frame.
        Vector3 tap = r.scene.getMainCamera().WorldToScreenPoint(shown.transform.position);
        Engine.SetTouches(new Touch { fingerId = 3, phase = TouchPhase.Began, position = new Vector2(tap.x, tap.y) });
        Engine.Frame();
        Engine.SetTouches();
        Engine.Frame();
        // The tap drops the fixed key once, sets spot 0's byte to 2, counts one found item,
        // destroys the button and clears the scene's flag for a shown button.
        Assert.Equal(1, Copies("key(Clone)"));
        Assert.Equal(2, rummage.searched[0]);
        Assert.Equal(1, r.scene.stats.countItemsFound);
        Assert.True(shown == null);
        Assert.False(r.scene.hasSearchButtonInScene);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void UntappedSearchButtonGoesAfterFiveSecondsAndTheSpotCanBeSearchedAgain()
    {
        KRound r = new KRound();
        r.Spawner(r.Asset("medkit"));
        GameObject button = r.Asset("searchButton", typeof(BoxCollider), typeof(SearchButtonController));
        r.scene.button_search = button;
        GameObject house = KRound.Sleeping("house", typeof(BoxCollider), typeof(RummageSystem));
        house.transform.position = new Vector3(0, 1, 1.5f);
        RummageSystem rummage = house.GetComponent<RummageSystem>();
        GameObject door = new GameObject("door");
        door.transform.position = new Vector3(-0.5f, 1, 1f);
        rummage.parentHouses = new[] { door.transform };
        rummage.searched = new byte[0];
        // No fixed item and no key names for this spot.
        rummage.fixedItemObject = new GameObject[0];
        rummage.keyStats = new string[0];
        house.SetActive(true);
        Engine.Frame();
        house.SendMessage("OnCollisionEnter", new Collision(house.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        // 25 frames of contact show the button. 260 more, 5.2 s at 0.02 s a frame, pass its
        // five-second life: the button is gone and spot 0 is back to 0, free to search again.
        Engine.Frames(25);
        Assert.True(rummage.isSearched(0));
        Engine.Frames(260);
        Assert.Null(GameObject.Find("searchButton(Clone)"));
        Assert.False(rummage.isSearched(0));
        Assert.Equal(0, rummage.searched[0]);
    }

    // The mission's step script, as little of it as GasStationManager needs: it counts the steps.
    class KSteps : StepManager
    {
        /// <summary>
        /// Holds the last step StepManager passed to stepAction, so a test can see how far the
        /// mission moved.
        /// </summary>
        public int steps;
        protected override void stepAction() { steps = step; }
        protected override void stepUpdate() { }
    }

    [Fact]
    public void TimeBombTanksAndGasStationFireOnce()
    {
        KRound r = new KRound();
        KSteps mission = new GameObject("steps").AddComponent<KSteps>();
        GameObject bomb = KRound.Sleeping("bomb", typeof(Light), typeof(TimeBomb));
        TimeBomb timer = bomb.GetComponent<TimeBomb>();
        timer.halo = bomb.GetComponent<Light>();
        timer.particleExplosion = r.Asset("bombFx");
        // A one-second fuse. After 25 frames (0.5 s) the halo is mid-blink and off and no
        // explosion exists; by 85 frames (1.7 s) the effect has spawned once and the bomb is
        // destroyed.
        timer.timeToDestroy = 1;
        bomb.SetActive(true);
        GasStationManager station = new GameObject("station", typeof(GasStationManager)).GetComponent<GasStationManager>();
        // Builds a tank tied to the station; isHit decides whether hits can set it alight.
        TankGasManager Tank(bool isHit)
        {
            TankGasManager t = new GameObject("tank", typeof(BoxCollider), typeof(TankGasManager)).GetComponent<TankGasManager>();
            t.firePos = t.transform;
            t.fireParticle = r.Asset("fire");
            t.manager = station;
            t.isHit = isHit;
            return t;
        }
        TankGasManager shot = Tank(true), cut = Tank(true), locked = Tank(false);
        Engine.Frames(25);
        Assert.False(timer.halo.enabled);   // blinks while it counts down
        Assert.Equal(0, Copies("bombFx(Clone)"));

        // Two shots on one tank, a collider tagged Machado on the second and a shot on the locked
        // third leave two fires: a tank burns once and a locked tank ignores hits.
        shot.onHit(10, Vector3.zero, Vector3.forward);
        shot.onHit(10, Vector3.zero, Vector3.forward);
        GameObject axe = new GameObject("axe", typeof(BoxCollider));
        axe.tag = "Machado";
        cut.SendMessage("OnTriggerEnter", axe.GetComponent<Collider>());
        locked.onHit(10, Vector3.zero, Vector3.forward);
        Assert.Equal(2, Copies("fire(Clone)"));   // one fire a tank, none while hits are off
        Assert.Equal(1, mission.steps);           // the first fire alone moves the mission on
        // Once hits are enabled the third tank burns too, yet the mission stays at step 1.
        locked.enableHit(true);
        locked.onHit(10, Vector3.zero, Vector3.forward);
        Assert.Equal(3, Copies("fire(Clone)"));
        Assert.Equal(1, mission.steps);

        Engine.Frames(60);
        Assert.Equal(1, Copies("bombFx(Clone)"));
        Assert.True(bomb == null);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void DestroyedStatueTellsItsListenerAndWakesItsZombies()
    {
        KRound r = new KRound(mission: MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SIX);
        r.Spawner();
        GameObject banner = r.Asset("objectiveBanner", typeof(FinishedObjectiveManager));
        FinishedObjectiveManager fo = banner.GetComponent<FinishedObjectiveManager>();
        fo.fadePanel = new GameObject("fade").AddComponent<Image>();
        fo.movePanel = fo.fadePanel.rectTransform;
        fo.nameObjective = new GameObject("name").AddComponent<Text>();
        r.scene.concludedObjectiveDialog = banner;
        GameObject objectives = KRound.Sleeping("objectives", typeof(MissionObjectives));
        MissionObjectives mo = objectives.GetComponent<MissionObjectives>();
        mo.primaryObjective = new TRANSLATABLE_TERMS[0];
        // Two secondary objectives; the statue's is index 1, worth 50 gold and 20 score.
        mo.secundaryObjective = new TRANSLATABLE_TERMS[2];
        mo.rewardGoldSecundaryObjective = new[] { 0, 50 };
        mo.rewardScoreSecundaryObjective = new[] { 0, 20 };
        objectives.SetActive(true);
        // 30 life, so the 40-point hit below breaks the statue.
        DestroyableObject statue = r.Prop(new Vector3(5, 0, 0), 30);
        statue.listenerName = "ZombieStatueListenerMissionSix";
        GameObject wave = KZombie.Make(r, new Vector3(5, 0, 5), ZumbiController.behaviorZombie.Agressive);
        // The zombie waits inactive, and five frames with the statue standing must leave it so.
        wave.SetActive(false);
        SpawnZombiesStatueDestroy watch = new GameObject("watch", typeof(SpawnZombiesStatueDestroy)).GetComponent<SpawnZombiesStatueDestroy>();
        watch.zombieStatue = statue.gameObject;
        watch.zombies = new[] { wave };
        Engine.Frames(5);
        Assert.False(wave.activeSelf);

        // The break concludes secondary objective 1 at once and shows one banner. Two frames later
        // the remnant exists, the zombie is awake and the watcher has destroyed itself.
        statue.onHit(40, Vector3.zero, Vector3.forward);
        Assert.True(r.scene.getMissionStats().isConcludedSecundaryObjective(1));
        Assert.Equal(1, Copies("objectiveBanner(Clone)"));
        Engine.Frames(2);
        Assert.Equal(1, Copies("crate_destroyed(Clone)"));
        Assert.True(wave.activeSelf);
        Assert.True(watch == null);   // wakes them once
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SpawnBlockReplacesEachDeadZombie()
    {
        KRound r = new KRound();
        SpawnController spawn = r.Spawner();
        // The spawner's only template is a common zombie, with one common slot and spawning on,
        // from a static point 20 units ahead.
        spawn.zombies = new[] { KZombie.Make(r, Vector3.zero, ZumbiController.behaviorZombie.Peaceful, asset: true) };
        spawn.zombiesLevelAppearance = new[] { levelAppearanceZombie.Comum };
        spawn.zombieLAComum = 1;
        spawn.spawnZombies = true;
        spawn.staticPointsObjects[0].position = new Vector3(0, 0, 20);
        // Both zombies are children of group, which the block watches; gate is the collider the
        // replacement must ignore.
        GameObject group = new GameObject("group");
        GameObject first = KZombie.Make(r, new Vector3(3, 0, 10), ZumbiController.behaviorZombie.Peaceful);
        GameObject second = KZombie.Make(r, new Vector3(-3, 0, 10), ZumbiController.behaviorZombie.Peaceful);
        first.transform.parent = second.transform.parent = group.transform;
        GameObject gate = new GameObject("gate", typeof(BoxCollider));
        GameObject blockGo = KRound.Sleeping("block", typeof(SpawnBlockZombiesDeads));
        SpawnBlockZombiesDeads block = blockGo.GetComponent<SpawnBlockZombiesDeads>();
        block.parentZombie = group;
        block.blockPlayer = gate.GetComponent<Collider>();
        blockGo.SetActive(true);
        Engine.Frames(5);

        // 1000 damage kills the first zombie. 150 frames (3 s) remove its body and fill its place
        // with a clone of the template, a child of group whose collider ignores the gate.
        first.GetComponent<ZumbiController>().onHit(1000, Vector3.zero, Vector3.forward);
        Engine.Frames(150);   // the body goes after its clip and a second, the slot is refilled
        Assert.True(first == null);
        ZumbiController[] now = group.GetComponentsInChildren<ZumbiController>();
        Assert.Equal(2, now.Length);
        ZumbiController fresh = System.Array.Find(now, z => z.gameObject != second);
        Assert.Equal("zombie(Clone)", fresh.name);
        Assert.True(Physics.GetIgnoreCollision(fresh.GetComponent<Collider>(), gate.GetComponent<Collider>()));
        // 50 more frames add no zombie: only the dead are replaced, so the count stays at 2.
        Engine.Frames(50);
        Assert.Equal(2, group.GetComponentsInChildren<ZumbiController>().Length);
        Assert.Empty(Engine.Exceptions);
    }

    // A car as the scene holds it: one searchable trunk on the player's side.
    static RummageSystem Car(KRound r, GameObject fixedItem, string key)
    {
        GameObject car = KRound.Sleeping("car", typeof(BoxCollider), typeof(RummageSystem));
        car.transform.position = new Vector3(0, 1, 1.5f);
        RummageSystem rummage = car.GetComponent<RummageSystem>();
        GameObject trunk = new GameObject("trunk");
        trunk.transform.position = new Vector3(-0.5f, 1, 1f);
        rummage.parentHouses = new[] { trunk.transform };
        rummage.searched = new byte[0];
        rummage.fixedItemObject = fixedItem == null ? new GameObject[0] : new[] { fixedItem };
        rummage.keyStats = key == null ? new string[0] : new[] { key };
        // useStats is on only when a key name is given, the assignment a find records; with no
        // fixed item both arrays stay empty.
        rummage.useStats = key != null;
        car.SetActive(true);
        return rummage;
    }

    /// <summary>
    /// The same button as in J32 with showMessage off, registered as the scene's search button.
    /// </summary>
    static GameObject SearchButton(KRound r)
    {
        GameObject button = r.Asset("searchButton", typeof(BoxCollider), typeof(SearchButtonController));
        button.transform.position = new Vector3(0, 3, 0);
        button.GetComponent<SearchButtonController>().layerRayCast = -1;
        button.GetComponent<SearchButtonController>().showMessage = false;
        r.scene.button_search = button;
        return button;
    }

    // The player stays at the car until the button shows, then taps it.
    static void Search(KRound r, RummageSystem car)
    {
        // 25 frames of contact are enough for the button to show, since J32 sees it by then; the
        // player leaves before the tap.
        car.SendMessage("OnCollisionEnter", new Collision(car.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(25);
        car.SendMessage("OnCollisionExit", new Collision(car.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Tap(r, GameObject.Find("searchButton(Clone)"));
    }

    /// <summary>
    /// Touches the button's screen point for one frame, then runs a frame with no touches, so the
    /// tap is over before the caller checks its results.
    /// </summary>
    static void Tap(KRound r, GameObject button)
    {
        Vector3 tap = r.scene.getMainCamera().WorldToScreenPoint(button.transform.position);
        Engine.SetTouches(new Touch { fingerId = 3, phase = TouchPhase.Began, position = new Vector2(tap.x, tap.y) });
        Engine.Frame();
        Engine.SetTouches();
        Engine.Frame();
    }

    [Fact]
    public void FixedItemIsFoundOncePerMission()
    {
        KRound r = new KRound(mission: MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THREE);
        r.Spawner(r.Asset("medkit"));
        SearchButton(r);
        GameObject key = r.Asset("key");
        RummageSystem car = Car(r, key, "car_key");
        Engine.Frames(5);
        Search(r, car);
        // The key drops once and the mission records the car_key assignment as concluded.
        Assert.Equal(1, Copies("key(Clone)"));
        Assert.True(r.scene.getMissionStats().isConcludedAssignment("car_key"));

        // The first car sleeps and an identical one is built. Searching it counts a second found
        // item but leaves the key at one copy.
        car.gameObject.SetActive(false);
        RummageSystem again = Car(r, key, "car_key");   // the same car as the mission's next run builds it
        Engine.Frames(5);
        Search(r, again);
        Assert.Equal(1, Copies("key(Clone)"));
        Assert.Equal(2, r.scene.stats.countItemsFound);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SpotWithoutFixedItemDropsARandomItemAtAQuarter()
    {
        KRound r = new KRound();
        r.Spawner(r.Asset("medkit"));
        GameObject button = SearchButton(r);
        RummageSystem car = Car(r, null, null);
        Engine.Frames(5);
        // Each pass skips the contact wait: a button is instantiated, pointed at the car's spot 0
        // and tapped, and the tap must destroy it.
        for (int i = 0; i < 80; i++)
        {
            GameObject shown = Object.Instantiate(button, button.transform.position, Quaternion.identity);
            shown.GetComponent<SearchButtonController>().setValues(car, 0, 1.2f);
            Tap(r, shown);
            Assert.True(shown == null);
        }
        // All 80 taps count as found items. A quarter of 80 is 20 medkits, and 12 to 28 leaves
        // room for chance.
        Assert.Equal(80, r.scene.stats.countItemsFound);
        Assert.InRange(Copies("medkit(Clone)"), 12, 28);
        Assert.Empty(Engine.Exceptions);
    }
}
