/*
 * Drives zombies, waypoints, spawners and defensive zones inside a KRound scene to check walking,
 * chasing, attacks, deaths, path-finding, spawn weighting, item drops and explosions. KZombie
 * builds a zombie the way its prefab is laid out, either active in the scene or as an inactive
 * prefab under the round's asset root for a spawner to copy, plus tagged waypoints and a helper
 * that links them into a two-way chain. Tests trigger behaviour by sending OnTriggerEnter and
 * OnCollisionEnter messages with chosen colliders, step Engine frames until a position is reached
 * or a frame cap runs out, and then assert on positions, life values, counters and clones found by
 * name.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

// A zombie as its prefab holds it: body, animation, the behaviour by name, sound exit, life bar.
static class KZombie
{
    /// <summary>
    /// Builds a zombie facing -z, toward a player at the origin. With asset true it goes under the
    /// round's inactive prefab root and is never activated, so a spawner can copy it; otherwise it
    /// is created inactive and woken at the end, once all of its fields are set.
    /// </summary>
    public static GameObject Make(KRound r, Vector3 at, ZumbiController.behaviorZombie behaviour, bool asset = false)
    {
        GameObject go = asset ? r.Asset("zombie", typeof(Animation), typeof(Rigidbody), typeof(CapsuleCollider), typeof(AudioSource))
            : KRound.Sleeping("zombie", typeof(Animation), typeof(Rigidbody), typeof(CapsuleCollider), typeof(AudioSource));
        go.tag = "Enemy";
        go.transform.position = at;
        go.transform.rotation = Quaternion.Euler(0, 180, 0);
        CapsuleCollider body = go.GetComponent<CapsuleCollider>();
        // The capsule spans y 0 to 2, the same height as the player's box.
        body.radius = 0.3f; body.height = 2f; body.center = new Vector3(0, 1, 0);
        Animation anim = go.GetComponent<Animation>();
        // The clip names match animacaoAndar and animacaoAtaque below; walk loops, and attack runs
        // 0.5 s.
        anim.AddClip(new AnimationClip { name = "attack", length = 0.5f }, "attack");
        anim.AddClip(new AnimationClip { name = "walk", length = 1f, wrapMode = WrapMode.Loop }, "walk");
        ZumbiController z = go.AddComponent<ZumbiController>();
        z.zombieBehavior = behaviour;
        // The test expects each attack to take dano, 10, from the player or barrier it hits.
        z.vida = 100; z.dano = 10; z.velocidadeMovimento = 1; z.velocityVariation = 0;
        z.animacaoAndar = "walk"; z.animacaoAtaque = "attack";
        z.grabAnimation = z.pushedAnimation = z.grabAttackAnimation = z.idleAnimation = "";
        z.animacaoLevaTiro = new[] { "hit" }; z.animacaoMorto = new[] { "die" };
        z.specialAnimations = new string[0]; z.speedSpecialAnimations = new float[0];
        z.speedAnimacaoAndar = z.speedAnimacaoAtaque = z.speedAnimacaoLevaTiro = z.speedAnimacaoMorto = 1;
        // A value of 400 on that squared scale is a reach of 20 units, since 20² = 400.
        z.distanceAttackPlayer = 400;   // compared with the squared XZ distance
        // -1 sets every layer bit in the mask.
        z.layerMaskIgnoreRayCast = -1;
        z.specialObjects = new GameObject[0];
        z.sounds = new AudioClip[0];
        z.deleteZombieBug = false;
        Transform Child(string name, Vector3 local, params Type[] t)
        {
            GameObject c = new GameObject(name, t);
            c.transform.parent = go.transform;
            c.transform.localPosition = local;
            return c.transform;
        }
        // Each Child is parented to the zombie at a local offset: voice and mouth at head height,
        // eyes at 1 and the life bar at 2.
        z.renderZombie = Child("body", Vector3.zero, typeof(MeshRenderer)).gameObject;
        z.exitSound = Child("voice", new Vector3(0, 1.6f, 0), typeof(AudioSource), typeof(ApplyVolumeSound));
        z.rayCastExit = Child("eyes", new Vector3(0, 1, 0));
        z.mouthPosition = Child("mouth", new Vector3(0, 1.6f, 0.2f));
        Transform bar = Child("lifeBar", new Vector3(0, 2, 0), typeof(LineRenderer), typeof(LifeBarController));
        z.lifeBar = bar.GetComponent<LifeBarController>();
        z.lifeBar.lifeBar = bar.GetComponent<LineRenderer>();
        // The prefab copy stays asleep; only its clones made by a spawner wake.
        if (!asset) go.SetActive(true);
        return go;
    }

    // A waypoint: its context and a child trigger tagged "WayPoint".
    public static WayPointContext WayPoint(Vector3 at)
    {
        // The waypoint is left inactive so Link or the test can set its paths first.
        GameObject go = KRound.Sleeping("waypoint", typeof(WayPointContext));
        go.transform.position = at;
        // Zombies meet the waypoint through this child trigger with the "WayPoint" tag.
        GameObject trigger = new GameObject("trigger", typeof(SphereCollider));
        trigger.tag = "WayPoint";
        trigger.GetComponent<SphereCollider>().isTrigger = true;
        trigger.transform.parent = go.transform;
        trigger.transform.localPosition = Vector3.zero;
        WayPointContext wp = go.GetComponent<WayPointContext>();
        wp.variationPosition = 0;
        return wp;
    }

    /// <summary>
    /// Links waypoints into a two-way chain in which each one points to its neighbours; Link(far,
    /// near) gives far [near] and near [far]. All of them are activated only after every path array
    /// is set.
    /// </summary>
    public static void Link(params WayPointContext[] chain)
    {
        for (int i = 0; i < chain.Length; i++)
        {
            var links = new System.Collections.Generic.List<Transform>();
            if (i > 0) links.Add(chain[i - 1].transform);
            if (i < chain.Length - 1) links.Add(chain[i + 1].transform);
            chain[i].possiblePaths = links.ToArray();
        }
        foreach (WayPointContext wp in chain) wp.gameObject.SetActive(true);
    }
}

public class ZombieTests : GameTest
{
    [Fact]
    public void J29_ZombieWalksTheWayChasesAttacksAndDiesByShots()
    {
        KRound r = new KRound();
        GameObject medkit = r.Asset("medkit");
        r.Spawner(medkit);
        // Two linked waypoints, at z 12 and z 6, on the straight line toward the player at the
        // origin.
        WayPointContext far = KZombie.WayPoint(new Vector3(0, 0, 12)), near = KZombie.WayPoint(new Vector3(0, 0, 6));
        KZombie.Link(far, near);
        GameObject zombie = KZombie.Make(r, new Vector3(0, 0, 12), ZumbiController.behaviorZombie.Agressive);
        ZumbiController z = zombie.GetComponent<ZumbiController>();
        Engine.Frame();
        // The zombie placed directly in the scene is expected to be counted by the spawner.
        Assert.Equal(1f, r.spawn.getActualZombiesScene());

        // Sends the zombie its arrival at the far waypoint, which starts it along the chain.
        zombie.SendMessage("OnTriggerEnter", far.GetComponentInChildren<SphereCollider>());
        // Steps up to 600 frames, stopping once the zombie is within 1.2 of the player.
        for (int i = 0; i < 600 && zombie.transform.position.z > 1.2f; i++) Engine.Frame();
        Assert.InRange(zombie.transform.position.z, 0.5f, 1.2f);   // came all the way to the player
        Assert.Equal(0f, zombie.transform.position.x, 1);

        float life = r.scene.stats.getLife();
        // A collision with the player starts an attack; 40 frames are expected to land exactly one
        // hit of 10.
        zombie.SendMessage("OnCollisionEnter", new Collision(zombie.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(40);
        Assert.Equal(life - 10, r.scene.stats.getLife());

        // Moved to z 4 in front of the muzzle, made kinematic and paused, so it stands still as a
        // target.
        zombie.transform.position = new Vector3(0, 0, 4);
        zombie.GetComponent<Rigidbody>().isKinematic = true;
        z.pauseZombie();
        // The first frame starts the touch; the loop keeps it held and shooting until the zombie
        // dies or 100 frames pass.
        Engine.SetTouches(new Touch { fingerId = 7, phase = TouchPhase.Began, position = new Vector2(800, 180) });
        Engine.Frame();
        for (int i = 0; i < 100 && z.iAmAlive(); i++)
        {
            Engine.SetTouches(new Touch { fingerId = 7, phase = TouchPhase.Moved, position = new Vector2(800, 260) });
            Engine.Frame();
        }
        Assert.False(z.iAmAlive());
        AudioSource voice = z.exitSound.GetComponent<AudioSource>();   // hit, then the dying cry
        Assert.True(voice.isPlaying);
        Assert.Same(Resources.Load<AudioClip>("round/ZombieSound"), voice.clip);
        Assert.Equal(1, r.scene.stats.countDeadZoobies);
        Assert.Equal(0f, r.spawn.getActualZombiesScene());
        // The medkit is the spawner's only item, and the test expects a copy of it to drop on the
        // death.
        Assert.NotNull(GameObject.Find("medkit(Clone)"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AZombieWithoutALifeBarIsHurtAndDies()
    {
        KRound r = new KRound();
        r.Spawner();
        GameObject zombie = KZombie.Make(r, new Vector3(0, 0, 12), ZumbiController.behaviorZombie.Agressive);
        ZumbiController z = zombie.GetComponent<ZumbiController>();
        // Cleared after creation but before the first frame, so the zombie has no life bar when it
        // wakes.
        z.lifeBar = null;
        Engine.Frame();

        // 100 - 60 leaves 40; the second hit of 60 takes the zombie below zero and kills it.
        z.onHit(60, zombie.transform.position, Vector3.forward);
        Assert.Equal(40f, z.getLife());
        z.onHit(60, zombie.transform.position, Vector3.forward);
        Assert.False(z.iAmAlive());
        Assert.Equal(1, r.scene.stats.countDeadZoobies);
        Assert.Equal(0f, r.spawn.getActualZombiesScene());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void FloydWarshallNextHopsFollowTheShortestPath()
    {
        WayPointContext a = KZombie.WayPoint(new Vector3(0, 0, 0)), b = KZombie.WayPoint(new Vector3(4, 0, 0)),
            c = KZombie.WayPoint(new Vector3(8, 0, 0)), d = KZombie.WayPoint(new Vector3(8, 0, 9));
        // The route from a to c should go through b, even though a links straight to d.
        a.possiblePaths = new[] { b.transform, d.transform };   // link costs are squared XZ distances:
        b.possiblePaths = new[] { a.transform, c.transform };   // a-b 16, b-c 16, c-d 81, a-d 145
        c.possiblePaths = new[] { b.transform, d.transform };
        d.possiblePaths = new[] { c.transform, a.transform };
        // All four are activated only after every path array is filled.
        foreach (WayPointContext wp in new[] { a, b, c, d }) wp.gameObject.SetActive(true);
        Engine.Frame();

        TracePathWayPoint path = TracePathWayPoint.TPWPInstance;
        // Returns the position of the next waypoint on the shortest route, with a zero variation
        // offset.
        Vector3 Hop(WayPointContext from, WayPointContext to) => path.GetTargetZombieMovementWithoutVariation(from.getID(), to.getID(), Vector3.zero);
        Assert.Equal(b.transform.position, Hop(a, b));
        Assert.Equal(b.transform.position, Hop(a, c));   // a-b-c 32 against a-d-c 226
        Assert.Equal(c.transform.position, Hop(b, d));   // b-c-d 97 against b-a-d 161
        Assert.Equal(d.transform.position, Hop(a, d));   // a direct link is taken as it is
        // Asking for a route from a waypoint to itself returns that waypoint.
        Assert.Equal(c.transform.position, Hop(c, c));
    }

    [Fact]
    public void J30_SpawnerKeepsZombiesBetweenMinAndMax()
    {
        KRound r = new KRound();
        SpawnController spawn = r.Spawner(r.Asset("medkit"));
        // The zombie prefab sits under the inactive asset root, so it takes no part in the scene
        // counts.
        spawn.zombies = new[] { KZombie.Make(r, Vector3.zero, ZumbiController.behaviorZombie.Agressive, asset: true) };
        spawn.zombiesLevelAppearance = new[] { levelAppearanceZombie.Comum };
        spawn.zombieLAComum = 1;
        spawn.spawnZombies = spawn.enableSpawn = true;
        // With min 2, max 3 and a delay of 1, two zombies are expected almost at once and a third
        // later.
        spawn.minZombies = 2; spawn.maxZombies = 3; spawn.delaySpawn = 1;
        // The spawn point is moved to z 20, away from the player at the origin.
        spawn.staticPointsObjects[0].position = new Vector3(0, 0, 20);
        Engine.Frames(5);
        Assert.Equal(2f, spawn.getActualZombiesScene());
        Engine.Frames(60);
        Assert.Equal(3f, spawn.getActualZombiesScene());
        Engine.Frames(100);
        // FindObjectsOfType returns only active objects, so the inactive prefab is left out and 3
        // counts clones alone.
        Assert.Equal(3, Object.FindObjectsOfType<ZumbiController>().Length);

        // A hit of 1000 kills one zombie, and the count drops to 2 until the spawner fills the
        // gap.
        Object.FindObjectOfType<ZumbiController>().onHit(1000, Vector3.zero, Vector3.forward);
        Assert.Equal(2f, spawn.getActualZombiesScene());
        Engine.Frames(70);
        Assert.Equal(3f, spawn.getActualZombiesScene());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SpawnChoosesByRarityWeight()
    {
        KRound r = new KRound();
        SpawnController spawn = r.Spawner();
        spawn.zombies = new[] { r.Asset("common"), r.Asset("rare"), r.Asset("never") };
        spawn.zombiesLevelAppearance = new[] { levelAppearanceZombie.Comum, levelAppearanceZombie.Raro, levelAppearanceZombie.Medio };
        // Weights 3, 1 and 0: a zero weight is never chosen, and common should make up about three
        // quarters.
        spawn.zombieLAComum = 3; spawn.zombieLARaro = 1; spawn.zombieLAMedio = 0;
        spawn.spawnZombies = true;
        Engine.Frame();

        spawn.spawnZombiesImmediatelyUnlimited(400);
        int common = 0, rare = 0, never = 0;
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
        {
            if (go.name == "common(Clone)") common++;
            if (go.name == "rare(Clone)") rare++;
            if (go.name == "never(Clone)") never++;
        }
        Assert.Equal(400, common + rare);
        Assert.Equal(0, never);
        // Three quarters of 400 is 300; the band allows 30 either way.
        Assert.InRange(common, 270, 330);   // 3 : 1
    }

    [Fact]
    public void ItemDropsByChance()
    {
        KRound r = new KRound();
        SpawnController spawn = r.Spawner(r.Asset("medkit"));
        Engine.Frame();
        int drops = 0;
        // A chance of 0.25 over 400 tries averages 100 drops; the band allows 30 either way.
        for (int i = 0; i < 400; i++) if (spawn.dropItem(0.25f, Vector3.zero, 0)) drops++;
        Assert.InRange(drops, 70, 130);
        int copies = 0;
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) if (go.name == "medkit(Clone)") copies++;
        // Each successful drop is expected to create exactly one medkit copy.
        Assert.Equal(drops, copies);
        Assert.False(spawn.dropItem(1.5f, Vector3.zero, 0));   // a chance above 1 counts as none
    }

    // The defensive zone as its scene holds it: a "DefensiveWayPoint" trigger with one blocking
    // path point, an access point and a frontier collider.
    static WayPointDefensiveMode Zone(Vector3 at, Vector3 block, Vector3 access)
    {
        // The zone sleeps until its block point, access point and frontier are set.
        GameObject go = KRound.Sleeping("zone", typeof(BoxCollider), typeof(WayPointDefensiveMode));
        go.tag = "DefensiveWayPoint";
        go.transform.position = at;
        go.GetComponent<BoxCollider>().isTrigger = true;
        WayPointDefensiveMode zone = go.GetComponent<WayPointDefensiveMode>();
        zone.blockPaths = new[] { new GameObject("blockPath").transform };
        zone.blockPaths[0].position = block;
        zone.acessPoint = new GameObject("access").transform;
        zone.acessPoint.position = access;
        zone.frontier = new GameObject("frontier", typeof(BoxCollider));
        go.SetActive(true);
        return zone;
    }

    [Fact]
    public void J29_DefensiveZombieGoesThroughTheZoneBreaksTheBarrierAndComesForThePlayer()
    {
        KRound r = new KRound();
        r.Spawner();
        // A 30-life barrier at z 5 across the path; the DynamicBlock tag is the one the zombie is
        // expected to attack.
        BarrierController wall = LevelObjectsTests.Barrier(r, new Vector3(0, 0, 5), barrierType.ZombieAttackBarrier, 30);
        wall.tag = "DynamicBlock";
        // The zone at z 9 has its block point at z 4.5, just past the barrier, and its access
        // point at z 3.
        WayPointDefensiveMode zone = Zone(new Vector3(0, 0, 9), new Vector3(0, 0, 4.5f), new Vector3(0, 0, 3));
        GameObject zombie = KZombie.Make(r, new Vector3(0, 0, 10), ZumbiController.behaviorZombie.DefensiveMode);
        Engine.Frame();

        // Entering the zone is expected to make the zombie ignore collisions with the frontier
        // collider.
        zombie.SendMessage("OnTriggerEnter", zone.GetComponent<Collider>());
        Assert.True(Physics.GetIgnoreCollision(zombie.GetComponent<Collider>(), zone.frontier.GetComponent<Collider>()));
        // The zombie is expected to stop just in front of the barrier, between z 5.6 and z 5.8.
        for (int i = 0; i < 400 && zombie.transform.position.z > 5.8f; i++) Engine.Frame();
        Assert.InRange(zombie.transform.position.z, 5.6f, 5.8f);
        zombie.SendMessage("OnCollisionEnter", new Collision(zombie.GetComponent<Collider>(), wall.GetComponent<Collider>()));
        Engine.Frames(30);   // one attack clip: one blow
        // One blow of dano takes the barrier from 30 to 20.
        Assert.Equal(20f, wall.getLife());
        Engine.Frames(60);
        // Unity's == reports a destroyed object as null; three blows of 10 use up all 30 life.
        Assert.True(wall == null);   // two more blows break it into debris
        Assert.NotNull(GameObject.Find("debris(Clone)"));

        // With the barrier gone, the zombie is expected to go on past the block point to within
        // 1.2 of the player.
        for (int i = 0; i < 600 && zombie.transform.position.z > 1.2f; i++) Engine.Frame();
        Assert.InRange(zombie.transform.position.z, 0.5f, 1.2f);   // on through the block point to the player
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ExplodingZombiesBlowUpNearThePlayerOrAgainstTheBarrier()
    {
        KRound r = new KRound();
        r.Spawner();
        GameObject blast = r.Asset("blast");
        BarrierController wall = LevelObjectsTests.Barrier(r, new Vector3(10, 0, 5), barrierType.ZombieAttackBarrier, 100);
        wall.tag = "DynamicBlock";
        // One zombie starts 1.1 from the player; the other is placed against a barrier at x 10,
        // away from the player.
        GameObject near = KZombie.Make(r, new Vector3(0, 0, 1.1f), ZumbiController.behaviorZombie.AgressiveExplode);
        GameObject atWall = KZombie.Make(r, new Vector3(10, 0, 5.8f), ZumbiController.behaviorZombie.ExplodeDefensiveMode);
        // Both zombies share the blast prefab, so each explosion is expected to leave one
        // "blast(Clone)".
        near.GetComponent<ZumbiController>().specialObjects = atWall.GetComponent<ZumbiController>().specialObjects = new[] { blast };
        Engine.Frame();
        Assert.Equal(2f, r.spawn.getActualZombiesScene());
        float life = r.scene.stats.getLife();

        atWall.SendMessage("OnCollisionEnter", new Collision(atWall.GetComponent<Collider>(), wall.GetComponent<Collider>()));
        Engine.Frames(30);
        Assert.Equal(life, r.scene.stats.getLife());   // the death clip plays first
        Assert.Equal(100f, wall.getLife());            // the blow on the barrier waits a second
        Engine.Frames(30);
        Assert.Equal(90f, wall.getLife());
        Engine.Frames(30);
        Assert.True(near == null);
        Assert.True(atWall == null);
        Assert.Equal(life - 10, r.scene.stats.getLife());   // only the one beside the player hurts it
        // Two explosions, two blast copies, and the spawner count falls from 2 to 0.
        Assert.Equal(2, System.Array.FindAll(Object.FindObjectsOfType<GameObject>(), g => g.name == "blast(Clone)").Length);
        Assert.Equal(0f, r.spawn.getActualZombiesScene());
        Assert.Empty(Engine.Exceptions);
    }
}
