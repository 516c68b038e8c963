/*
 * Builds a playable round out of bare GameObjects and drives it frame by frame to check the
 * weapons: firing at a target, reloading, switching, melee hits, upgrades, shot patterns and which
 * attachments a weapon model shows. KRound assembles the camera with its SceneController, the
 * player, the aim stick, the HUD and, unless told not to, three saved and equipped weapons, and it
 * keeps each built component in a public field so tests can read and drive it. Objects whose
 * inspector fields must be filled before they wake are made inactive by Sleeping and switched on
 * only after those fields are set, so their start-up code sees a complete setup. Each test builds
 * its own round, feeds touches through Engine (Hold presses the aim stick), steps frames, and then
 * asserts on ammo counts, HUD texts, prop life and the exceptions Engine logged.
 */
using System;
using System.Collections.Generic;
using Fenvario;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The objects of a round as the scene holds them (SceneController on the camera, the player with its
// weapons, the HUD), built here for the weapon, player, zombie and level-object jobs.
class KRound
{
    /// <summary>
    /// Handles to every part of the round that a test may inspect or poke; assets is the inactive
    /// root for prefabs and is only created on the first call to Asset.
    /// </summary>
    public GameObject assets, camera, player, hud, muzzle;
    public SceneController scene;
    public CharacterLifeController life;
    public Animation anim;
    public BulletList bullets;
    public GerenciaArma arma;
    public PushedButton pushed;
    public SmoothFollowCSharp follow;
    public Text actual, reserve;
    public SpawnController spawn;
    public ShotController shots;

    // A prefab: under an inactive root, so it wakes only in its copies.
    public GameObject Asset(string name, params Type[] components)
    {
        // The root is made once and left inactive; a prefab under it keeps its own activeSelf
        // true, so the inactive parent is the only thing keeping it asleep.
        if (assets == null) { assets = new GameObject("assets"); assets.SetActive(false); }
        GameObject go = new GameObject(name);
        go.transform.parent = assets.transform;
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    // An object whose inspector fields are set before it wakes: call Wake when they are.
    public static GameObject Sleeping(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // Deactivating before any component is added means none of their start-up callbacks run
        // until the caller fills the fields and calls SetActive(true).
        go.SetActive(false);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// A lone UI component on its own new GameObject, used as a target the game code writes to or
    /// reads from.
    /// </summary>
    static T UI<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    static ProgressBar Bar(GameObject go)
    {
        // The bar's image gets a ScaleEffectTrigger on its own object; the caller adds the bar
        // while its host is inactive and activates it afterwards.
        ProgressBar bar = go.AddComponent<ProgressBar>();
        bar.progress_bar = UI<Image>("bar");
        bar.progress_bar.gameObject.AddComponent<ScaleEffectTrigger>();
        return bar;
    }

    /// <summary>
    /// A silent mono clip at 1000 samples per second, so its length in seconds equals the request:
    /// Clip("reload", 1f) holds 1000 samples, Clip("shot", 0.05f) holds 50.
    /// </summary>
    public static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);

    /// <summary>
    /// Stores a weapon as equipped, with its bullet total and upgrades. The total is split between
    /// magazine and reserve: J27 saves 40 and expects 30 loaded and 10 in reserve. Tests that call
    /// this before building KRound keep their saved M4, because AddWeapons only saves an M4 when
    /// none is stored.
    /// </summary>
    public static void SaveWeapon(WEAPON_NAMES name, WEAPON_TYPE type, int bullets, params WEAPON_UPGRADES[] upgrades)
    {
        WeaponData data = new WeaponData(bullets, type, name);
        data.setEquippedWeapon(true);
        foreach (WEAPON_UPGRADES u in upgrades) data.addUpgrade(new WeaponUpgrade(u));
        WeaponData.SAVE_WEAPON_DATA(data, false);
    }

    // The scene: camera with SceneController (its prefabs from Resources/round) and the camera follow,
    // the player, the HUD; weapons when withWeapons (an M4, a Beretta and a knife, saved and equipped
    // unless saved before).
    public KRound(bool withWeapons = true, int m4Bullets = 90, MissionProperties.MissionTypes mission = MissionProperties.MissionTypes.MISSION_BASIC,
        GAME_MODE mode = GAME_MODE.HISTORY)
    {
        // The screen size that the touch positions in Hold are laid out against.
        Engine.SetDisplay(1000, 600, 60);
        new GameObject("settings", typeof(SettingsController));
        // The camera sleeps until its SceneController has its prefabs, texts, life bar and death
        // message, and it is activated once all of these are set.
        camera = Sleeping("Main Camera", typeof(Camera), typeof(SceneController), typeof(SmoothFollowCSharp));
        camera.tag = "MainCamera";
        scene = camera.GetComponent<SceneController>();
        scene.amountClockSecond = 1000f;   // the per-second HUD pass is the round builder's job, not these
        Round.Prefabs(scene, mode, mission, 0f);
        Round.Texts(scene, UI<Text>);
        GameObject lifeBar = Sleeping("lifeBar");
        // Bar adds the ProgressBar while lifeBar is still inactive; the bar wakes on the next line
        // with its image already in place.
        scene.lifeProgressStats = Bar(lifeBar);
        lifeBar.SetActive(true);
        scene.messageDied = Asset("messageDied");
        camera.SetActive(true);

        bullets = new GameObject("bullets", typeof(BulletList)).GetComponent<BulletList>();
        GameObject blood = new GameObject("blood", typeof(EllipsoidParticleEmitter), typeof(BloodController));

        // The player: tagged, with its animation, body, collider, life and movement.
        player = Sleeping("Player", typeof(Animation), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource),
            typeof(CharacterLifeController), typeof(PlayerPrincipalReference), typeof(PersonMovementController), typeof(PlayerWayPoint));
        player.tag = "Player";
        // The box spans y 0 to 2 above the player's feet (size 2, centre 1), matching the zombies'
        // two-unit capsules.
        player.GetComponent<BoxCollider>().size = new Vector3(0.6f, 2f, 0.6f);
        player.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
        // Kinematic, so physics forces never move the player; only PersonMovementController does.
        player.GetComponent<Rigidbody>().isKinematic = true;
        anim = player.GetComponent<Animation>();
        new GameObject("jonh_makehuman_export|hips").transform.parent = player.transform;
        GameObject body = new GameObject("body", typeof(MeshRenderer));
        body.transform.parent = player.transform;
        life = player.GetComponent<CharacterLifeController>();
        life.heart = new GameObject("heart", typeof(AudioSource)).GetComponent<AudioSource>();
        life.blood_GUI = new GameObject("bloodGui", typeof(GUITexture)).GetComponent<GUITexture>();
        life.characterRenderer = body.GetComponent<MeshRenderer>();
        // One-element clip arrays, filled so the damage and death sounds have something to choose
        // from.
        life.personDamage = new[] { Clip("hurt", 0.3f) };
        life.personDead = new[] { Clip("dead", 0.3f) };
        life.animationDead = "Dead";
        life.minLifeHeartBeat = 20; life.minPitchBeat = 1; life.maxPitchBeat = 2;
        // The clip is registered under the same name assigned to animationDead above, so the death
        // animation can be found.
        anim.AddClip(new AnimationClip { name = "Dead", length = 0.5f }, "Dead");
        PlayerPrincipalReference refs = player.GetComponent<PlayerPrincipalReference>();
        refs.jogador = player;
        // Two follow points for zombies to head for: one 0.8 in front of the player and one 0.8 to
        // its side.
        refs.pointZombieFollow = new Transform[2];
        for (int i = 0; i < 2; i++)
        {
            refs.pointZombieFollow[i] = new GameObject("follow" + i).transform;
            refs.pointZombieFollow[i].parent = player.transform;
            refs.pointZombieFollow[i].localPosition = i == 0 ? new Vector3(0, 0, 0.8f) : new Vector3(0.8f, 0, 0);
        }
        refs.footStepAudio = new GameObject("footsteps", typeof(AudioSource), typeof(ApplyVolumeSound)).GetComponent<ApplyVolumeSound>();
        PersonMovementController move = player.GetComponent<PersonMovementController>();
        move.movementListener = "MovementListener";
        move.analogico = new GameObject("stick", typeof(GUITexture)).GetComponent<GUITexture>();
        move.analogicoArea = new GameObject("stickArea", typeof(GUITexture)).GetComponent<GUITexture>();
        // Both stick textures are shrunk to zero scale; the sticks are driven by touches alone.
        move.analogico.transform.localScale = move.analogicoArea.transform.localScale = Vector3.zero;
        move.raycastSystemCollision = player.transform;
        // -1 sets every bit of the mask, so collision checks cover all layers.
        move.collisionMask = -1;
        move.velocidadeMovimento = 2f;
        move.velocidadeMovimentoAtirando = 1f;
        move.distanceCollision = 0.5f;
        // The muzzle is at (0, 1, 0.5) in world space while the player stands at the origin; both
        // firearms fire from it, and J27 expects the muzzle flash exactly here.
        muzzle = new GameObject("muzzle");
        muzzle.transform.parent = player.transform;
        muzzle.transform.localPosition = new Vector3(0, 1, 0.5f);
        player.SetActive(true);
        // The aim stick: touches from Hold reach this ShotController, and its listener name routes
        // the result to the current weapon.
        GameObject aim = Sleeping("aimStick", typeof(ShotController));
        shots = aim.GetComponent<ShotController>();
        shots.movementListener = "ShotCommander";
        shots.analogico = new GameObject("aim", typeof(GUITexture)).GetComponent<GUITexture>();
        shots.analogicoArea = new GameObject("aimArea", typeof(GUITexture)).GetComponent<GUITexture>();
        shots.analogico.transform.localScale = shots.analogicoArea.transform.localScale = Vector3.zero;
        aim.SetActive(true);

        // The camera was already woken above; this gives its follow script the player as its
        // target.
        follow = camera.GetComponent<SmoothFollowCSharp>();
        follow.target = player.transform;

        // The HUD: the ammo counters and icon, the reload buttons, the grab-escape buttons.
        ActionButtonsHandler buttons = new GameObject("actions", typeof(ActionButtonsHandler)).GetComponent<ActionButtonsHandler>();
        // The reload buttons; reloadGun is given a parent panel of its own.
        buttons.reload = UI<Image>("reload").rectTransform;
        buttons.reloadGun = UI<Image>("reloadGun").rectTransform;
        buttons.reloadGun.SetParent(new GameObject("reloadGunPanel").transform);
        // The stats bar sleeps until its text prefab and four stat anchors are set; the text is a
        // prefab under the asset root, so it stays inactive until it is copied.
        GameObject statsBar = Sleeping("statsBar", typeof(StatsBarHandler));
        StatsBarHandler sb = statsBar.GetComponent<StatsBarHandler>();
        sb.statsText = Asset("statsText", typeof(Text), typeof(StatsTextHandler));
        sb.statsText.GetComponent<StatsTextHandler>().text = sb.statsText.GetComponent<Text>();
        sb.statsLifeTransform = UI<Image>("lifeStat").rectTransform;
        sb.statsScoreTransform = UI<Image>("scoreStat").rectTransform;
        sb.statsGoldTransform = UI<Image>("goldStat").rectTransform;
        sb.statsKilledZombiesTransform = UI<Image>("killStat").rectTransform;
        statsBar.SetActive(true);
        GameObject pushedGo = Sleeping("pushed", typeof(PushedButton));
        pushed = pushedGo.GetComponent<PushedButton>();
        pushed.pushedButtonL = new GameObject("pushL", typeof(GUITexture)).GetComponent<GUITexture>();
        pushed.pushedButtonR = new GameObject("pushR", typeof(GUITexture)).GetComponent<GUITexture>();
        pushed.pushedButtonL.transform.localScale = pushed.pushedButtonR.transform.localScale = Vector3.zero;
        // An empty array rather than null, so there is nothing to hide.
        pushed.hideButtons = new GUITexture[0];
        pushedGo.SetActive(true);

        // Weapons come last, after the player, muzzle and HUD they attach to already exist.
        if (withWeapons) AddWeapons(m4Bullets);
    }

    /// <summary>
    /// Filled only by AddWeapons, so they stay null in a round built with withWeapons false.
    /// </summary>
    public PrimaryWeapon m4, beretta;
    public WhiteWeapon knife;

    /// <summary>
    /// Saves weapon data for the M4, the Beretta and the knife, builds their components, and then
    /// wakes the GerenciaArma HUD after all three weapon objects exist. The M4 is saved only when
    /// no data is stored for it, so an earlier SaveWeapon with upgrades survives; the Beretta (26
    /// bullets) and the knife are saved again each time.
    /// </summary>
    void AddWeapons(int m4Bullets)
    {
        if (!WeaponData.HAS_WEAPON_DATA(WEAPON_NAMES.M4)) SaveWeapon(WEAPON_NAMES.M4, WEAPON_TYPE.Primary, m4Bullets);
        SaveWeapon(WEAPON_NAMES.Beretta, WEAPON_TYPE.Secundary, 26);
        SaveWeapon(WEAPON_NAMES.Faca, WEAPON_TYPE.White, 0);
        m4 = Firearm(WEAPON_NAMES.M4, "Bala_5.56");
        beretta = Firearm(WEAPON_NAMES.Beretta, "Beretta");

        GameObject white = Sleeping("Faca", typeof(AudioSource), typeof(WhiteWeapon));
        // The weapon object and its bone both carry this tag.
        white.tag = "FacaCaca";
        knife = white.GetComponent<WhiteWeapon>();
        Bones(knife.gameObject, out knife.personHand, out knife.weaponBone, out knife.spineBone, out knife.rootBone);
        knife.weaponBone.tag = "FacaCaca";
        // The bone's trigger collider is the knife's hitbox: J27 checks that it is enabled after a
        // swing and hands it to the crate's OnTriggerEnter, expecting 12 damage.
        knife.weaponBone.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        knife.weaponName = WEAPON_NAMES.Faca;
        knife.disparosPorMinuto = 60;
        knife.animationShot = "Knife_Shot"; knife.walkWeaponAnimation = "Knife_Walk"; knife.animationChangingWeapon = "Knife_Change";
        knife.animationIdle = "Knife_Idle"; knife.animationShotPose = "Knife_Pose";
        knife.tiroSom = Clip("swing", 0.3f); knife.collisionSound = Clip("cut", 0.2f);
        white.SetActive(true);

        // The HUD manager sleeps until its icon and three counter texts are set; actual and
        // reserve are also kept on the round for assertions.
        hud = Sleeping("hud", typeof(GerenciaArma));
        arma = hud.GetComponent<GerenciaArma>();
        arma.weaponIconImage = UI<Image>("icon");
        arma.actualBullets = actual = UI<Text>("actual");
        arma.remainderBullets = reserve = UI<Text>("reserve");
        arma.separatorBullets = UI<Text>("separator");
        hud.SetActive(true);
    }

    /// <summary>
    /// Creates the four rig transforms a weapon needs: a hand, a spine and a root under the player,
    /// plus a model bone named after the weapon (for example "Faca_model") under the weapon itself.
    /// </summary>
    void Bones(GameObject weapon, out Transform hand, out Transform bone, out Transform spine, out Transform root)
    {
        hand = new GameObject("hand").transform;
        hand.parent = player.transform;
        bone = new GameObject(weapon.name + "_model").transform;
        bone.parent = weapon.transform;
        spine = new GameObject("spine").transform;
        root = new GameObject("root").transform;
        spine.parent = root.parent = player.transform;
    }

    /// <summary>
    /// Builds a firearm with its animation names, muzzle, bullet prefab and sounds, all set while
    /// the object is inactive, and wakes it at the end. The tag names the bullet prefab and also
    /// tags it, so "Beretta" gives a prefab named "Beretta_bullet" with the tag "Beretta".
    /// </summary>
    PrimaryWeapon Firearm(WEAPON_NAMES name, string tag)
    {
        GameObject go = Sleeping(name.ToString(), typeof(AudioSource), typeof(PrimaryWeapon));
        PrimaryWeapon w = go.GetComponent<PrimaryWeapon>();
        Bones(go, out w.personHand, out w.weaponBone, out w.spineBone, out w.rootBone);
        w.weaponName = name;
        // Appending an enum to a string uses its name, so the M4 gets "M4_Shot", "M4_Reload" and
        // so on.
        w.animationShot = name + "_Shot"; w.animationReload = name + "_Reload"; w.walkWeaponAnimation = name + "_Walk";
        w.animationChangingWeapon = name + "_Change"; w.animationIdle = name + "_Idle"; w.animationShotPose = name + "_Pose";
        // Both firearms shoot from, and show their explosion at, the same muzzle transform.
        w.SaidaProjetil = w.explosionPos = muzzle.transform;
        w.bala = Asset(tag + "_bullet");
        w.bala.tag = tag;
        w.bulletTag = tag;
        // The reload sound is one second long; EmptyMagazineReloadsFromReserve expects the reload
        // to last that long.
        w.tiroSom = Clip("shot", 0.05f); w.silencedShot = Clip("silenced", 0.05f); w.reloadSound = Clip("reload", 1f);
        go.SetActive(true);
        return w;
    }

    // A spawner with the given item prefabs (all equally common), spawning nothing by itself.
    public SpawnController Spawner(params GameObject[] items)
    {
        // The spawner sleeps until its mode, spawn point and lists are set; zombie spawning and
        // enableSpawn start off, and a test turns them on itself.
        GameObject go = Sleeping("spawn", typeof(SpawnController));
        spawn = go.GetComponent<SpawnController>();
        spawn.mode = SpawnModes.StaticPoints;
        // A single static spawn point at the origin; J30 moves it away from the player.
        spawn.staticPointsObjects = new[] { new GameObject("spawnPoint").transform };
        spawn.enableSpawn = false;
        spawn.zombies = new GameObject[0];
        spawn.zombiesLevelAppearance = new levelAppearanceZombie[0];
        spawn.spawnZombies = false;
        spawn.itens = items;
        // Every item gets the common rarity, with a common weight of 1, so drops pick among the
        // items evenly.
        spawn.itemLevelAppearence = Array.ConvertAll(items, i => levelAppearanceItem.Comum);
        spawn.itemLA_Comum = 1;
        // Item spawning is on only when at least one item prefab was given.
        spawn.spawnItens = items.Length > 0;
        go.SetActive(true);
        return spawn;
    }

    // A destroyable prop (an IShotable) with its life bar; its destroyed model and dust are prefabs.
    public DestroyableObject Prop(Vector3 at, float life)
    {
        // The prop sleeps until its life, bar, renderer and destroyed prefabs are set; its default
        // one-unit box sits in front of the muzzle in the shooting tests.
        GameObject go = Sleeping("crate", typeof(BoxCollider), typeof(MeshRenderer), typeof(LineRenderer), typeof(LifeBarController), typeof(DestroyableObject));
        go.transform.position = at;
        DestroyableObject d = go.GetComponent<DestroyableObject>();
        d.life = life;
        d.lifeBar = go.GetComponent<LifeBarController>();
        d.lifeBar.lifeBar = go.GetComponent<LineRenderer>();
        d.objectRender = go.GetComponent<MeshRenderer>();
        d.destroyObject = Asset("crate_destroyed");
        d.dustParticle = Asset("dust");
        d.listenerName = "";
        go.SetActive(true);
        return d;
    }
}

/// <summary>
/// Each test builds a fresh KRound, then steps Engine frames while feeding touches or sending
/// collision messages.
/// </summary>
public class WeaponTests : GameTest
{
    // The aim stick held forward (ShotController: its centre plus the half-stick shift).
    static void Hold(KRound r, int frames, float dt = 0.02f, bool begin = true)
    {
        // begin true makes the first frame a Began touch at y 180 and every later frame a Moved
        // touch at y 260; begin false continues the same finger 7 touch with Moved alone, for
        // loops that hold one frame at a time.
        for (int i = 0; i < frames; i++)
        {
            Engine.SetTouches(new Touch { fingerId = 7, phase = i == 0 && begin ? TouchPhase.Began : TouchPhase.Moved, position = new Vector2(800, i == 0 && begin ? 180 : 260) });
            // Each frame advances dt seconds, 0.02 by default, so Hold(r, 26) holds the stick for
            // 0.52 s.
            Engine.Frame(dt);
        }
    }

    static void Release()
    {
        // Calling it with no touches lifts the finger; one frame lets the stick register the
        // release.
        Engine.SetTouches();
        Engine.Frame();
    }

    [Fact]
    public void J27_WeaponsCycleFireAtTheTargetAndReload()
    {
        // 40 saved bullets give a full 30-round magazine and 10 in reserve, which the HUD texts
        // below show.
        KRound r = new KRound(m4Bullets: 40);
        // The crate at z 5 lies straight ahead of the muzzle at (0, 1, 0.5), so every M4 shot hits
        // it.
        DestroyableObject crate = r.Prop(new Vector3(0, 1, 5), 1000);
        Engine.Frame();
        Assert.Equal("30", r.actual.text);
        Assert.Equal("10", r.reserve.text);
        Assert.Equal("M4-ICON", r.arma.weaponIconImage.sprite.name);

        Hold(r, 26);                                            // the last frame fires
        Renderer flash = ShotExplosionParticle.instance.GetComponent<Renderer>();   // the muzzle flash
        Assert.True(flash.enabled);
        Assert.Equal(r.muzzle.transform.position, flash.transform.position);
        Release();
        // The shot count comes from the magazine rather than a fixed number, since how many shots
        // fit in the hold depends on the fire interval.
        int fired = 30 - r.m4.getMunicaoAtual();
        Assert.True(fired >= 4);
        Assert.Equal(fired, (int)r.scene.stats.countBulletsFired);
        // Each M4 hit takes 28 life: four shots leave 1000 - 112 = 888.
        Assert.Equal(1000 - 28f * fired, crate.life);
        // The counter is zero-padded to two digits: 26 shows "26" and 5 would show "05".
        Assert.Equal(r.m4.getMunicaoAtual().ToString("D2"), r.actual.text);

        r.arma.reloadWeapon();
        Engine.Frames(60);
        Assert.False(flash.enabled);
        Assert.Equal(30, r.m4.getMunicaoAtual());
        // Reloading takes only what the magazine lacks from the reserve: after 4 shots, 4 come out
        // of the 10 and 6 remain.
        Assert.Equal(10 - fired, r.m4.getMunicaoReserva());

        AudioSource click = new GameObject("click", typeof(AudioSource)).GetComponent<AudioSource>();
        // The click source is passed in for the switch sound; each call moves to the next weapon
        // index.
        r.arma.changeCurrentWeapon(click);
        Engine.Frames(60);
        Assert.Equal(1, r.arma.getSelectedWeapon());
        // "--" is expected in the reserve counter while the Beretta is selected.
        Assert.Equal("--", r.reserve.text);
        Assert.False(WeaponReference.primaryWeapon.activeSelf);
        Assert.True(WeaponReference.secundaryWeapon.activeSelf);

        r.arma.changeCurrentWeapon(click);
        Engine.Frames(60);
        Assert.Equal(2, r.arma.getSelectedWeapon());
        Assert.Equal("Faca-ICON", r.arma.weaponIconImage.sprite.name);
        float before = crate.life;
        // 55 frames of holding give the knife time to swing, and the test expects its hitbox to be
        // enabled after that.
        Hold(r, 55);
        Assert.True(r.knife.weaponBone.GetComponent<Collider>().enabled);
        // The hit is delivered by sending the trigger message directly; the knife's hit is
        // expected to take 12 life.
        crate.SendMessage("OnTriggerEnter", r.knife.weaponBone.GetComponent<Collider>());
        Assert.Equal(before - 12f, crate.life);

        // The third switch wraps around the cycle from 0 to 1, 2 and back to 0.
        r.arma.changeCurrentWeapon(click);
        Engine.Frames(60);
        Assert.Equal(0, r.arma.getSelectedWeapon());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void UpgradedFirearmHitsWithTableDamagePlusBonusTimesCoefficient()
    {
        // Saved before the round is built, so AddWeapons keeps this upgraded M4 and its 90
        // bullets.
        KRound.SaveWeapon(WEAPON_NAMES.M4, WEAPON_TYPE.Primary, 90, WEAPON_UPGRADES.Upgrade_I, WEAPON_UPGRADES.Bullets_I);
        KRound r = new KRound();
        DestroyableObject crate = r.Prop(new Vector3(0, 1, 5), 1000);
        Engine.Frame();
        // The damage coefficient is set after the first frame, once the scene's stats exist.
        r.scene.stats.P_damage = 1.5f;
        Assert.Equal(40, r.m4.getMunicaoAtual());   // 30 + Bullets_I's 10

        // Six frames are enough for exactly one shot, which the magazine count confirms.
        Hold(r, 6);
        Assert.Equal(39, r.m4.getMunicaoAtual());
        // With Upgrade_I the hit is 28 + 6 = 34, and 34 × 1.5 = 51 leaves 949.
        Assert.Equal(1000 - (28 + 6) * 1.5f, crate.life);
    }

    [Fact]
    public void ShotIntoSceneryShowsTheBulletHitWhereItStruck()
    {
        KRound r = new KRound();
        // A spawner with no items and no zombies.
        r.Spawner();
        // A one-unit box at z 5 whose near face is at z 4.5; BulletCollision is expected to show
        // the impact there.
        new GameObject("wall", typeof(BoxCollider), typeof(BulletCollision)).transform.position = new Vector3(0, 1, 5);
        Engine.Frame();
        Hold(r, 6);
        ParticleEmitter hit = BulletCollisionParticle.instance.GetComponent<ParticleEmitter>();
        // One hit is expected to emit 4 particles at the impact point.
        Assert.Equal(4, hit.particleCount);
        Assert.Equal(4.5f, hit.transform.position.z, 3);   // the wall's near face
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ShotsComeAtTheRpmInterval()
    {
        KRound r = new KRound();
        Engine.Frame();
        List<float> times = new List<float>();
        int last = r.m4.getMunicaoAtual();
        // Frames of 0.01 s keep the timing fine; this call only starts the touch.
        Hold(r, 1, 0.01f);
        for (int i = 0; i < 60; i++)
        {
            Hold(r, 1, 0.01f, false);
            // A drop in the magazine marks a shot, and Time.time at that frame is recorded.
            if (r.m4.getMunicaoAtual() != last) { times.Add(Time.time); last = r.m4.getMunicaoAtual(); }
        }
        Assert.True(times.Count >= 4);
        for (int i = 1; i < times.Count; i++)
        {
            float gap = times[i] - times[i - 1];
            // Shots can only land on frame boundaries, so a gap may exceed 0.1 s by up to one 0.01
            // s frame.
            Assert.InRange(gap, 0.1f - 1e-4f, 0.1f + 0.01f + 1e-4f);   // 600 rpm: 60 / 600 s
        }
    }

    [Fact]
    public void EmptyMagazineReloadsFromReserveWhenTheReloadEnds()
    {
        // 33 saved bullets: 30 in the magazine and 3 in reserve.
        KRound r = new KRound(m4Bullets: 33);
        Engine.Frame();
        Assert.Equal(3, r.m4.getMunicaoReserva());
        int frames = 0;
        Hold(r, 1);
        while (r.m4.getMunicaoAtual() > 0 && frames++ < 400) Hold(r, 1, 0.02f, false);
        Assert.Equal(0, r.m4.getMunicaoAtual());

        Release();
        Engine.Frames(30);   // the reload starts after two shot intervals, then lasts the 1 s reload sound
        Assert.Equal(0, r.m4.getMunicaoAtual());
        // A static flag the test expects to be raised once the reload has started.
        Assert.True(MovementListener.reloadedGun);
        Engine.Frames(60);
        // The 3 reserve rounds fill the magazine, leaving the reserve at 0.
        Assert.Equal(3, r.m4.getMunicaoAtual());
        Assert.Equal(0, r.m4.getMunicaoReserva());
    }

    [Fact]
    public void AngleShotByNameSendsEightFullDamageRays()
    {
        // No weapons are needed; the shot pattern is driven directly.
        KRound r = new KRound(withWeapons: false);
        DestroyableObject wall = r.Prop(new Vector3(0, 1, 5), 1000);
        // Widened to 20 × 3 × 1, so every ray in the fan hits the wall.
        wall.GetComponent<BoxCollider>().size = new Vector3(20, 3, 1);
        Engine.Frame();
        r.scene.stats.P_damage = 2f;
        // The pattern is created by class name through reflection, from the assembly that defines
        // PrimaryWeapon.
        IShotManager fan = (IShotManager)typeof(PrimaryWeapon).Assembly.CreateInstance("AngleShot");
        // The first argument is the per-ray damage the assertion expects.
        fan.configure(10, 20);
        fan.shot(Vector3.forward, new Vector3(0, 1, 0.5f));
        // 8 rays × 10 damage × coefficient 2 = 160, leaving 840.
        Assert.Equal(1000 - 8 * 10 * 2f, wall.life);
    }

    [Fact]
    public void MeleeHitsOnlyByWeaponTagWithItsDamage()
    {
        KRound r = new KRound();
        DestroyableObject crate = r.Prop(new Vector3(0, 1, 1), 100);
        Engine.Frame();
        GameObject stick = new GameObject("stick", typeof(BoxCollider));
        stick.tag = "Untagged";
        // An untagged collider leaves the crate untouched; only a known weapon tag counts.
        crate.SendMessage("OnTriggerEnter", stick.GetComponent<Collider>());
        Assert.Equal(100f, crate.life);
        stick.tag = "Machado";
        crate.SendMessage("OnTriggerEnter", stick.GetComponent<Collider>());
        // The "Machado" tag is expected to hit for 29: 100 - 29 = 71.
        Assert.Equal(100f - 29f, crate.life);
    }

    [Fact]
    public void WeaponModelShowsOnlyOwnedAttachments()
    {
        // Only the sight and the silencer are owned for the M4.
        KRound.SaveWeapon(WEAPON_NAMES.M4, WEAPON_TYPE.Primary, 90, WEAPON_UPGRADES.Mira, WEAPON_UPGRADES.Silenciador);
        // Both models sleep until their renderers and weapon names are set, and are woken together
        // below.
        GameObject model = KRound.Sleeping("m4Model", typeof(ConstructorWeaponUpgrades));
        ConstructorWeaponUpgrades parts = model.GetComponent<ConstructorWeaponUpgrades>();
        parts.nameWeapon = WEAPON_NAMES.M4;
        Renderer Part(string name) => new GameObject(name, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
        parts.foregrip = Part("foregrip"); parts.bipod = Part("bipod"); parts.sight = Part("sight");
        parts.supressor = Part("supressor"); parts.flashlight = Part("flashlight");
        // An AK model, used to check that nothing owned for the M4 shows on it.
        GameObject unbought = KRound.Sleeping("akModel", typeof(ConstructorWeaponUpgrades));
        ConstructorWeaponUpgrades ak = unbought.GetComponent<ConstructorWeaponUpgrades>();
        ak.nameWeapon = WEAPON_NAMES.AK_47;
        ak.sight = Part("akSight");
        model.SetActive(true);
        unbought.SetActive(true);
        Engine.Frame();
        // Owned attachments are expected to be enabled; every other renderer, including the AK's
        // sight, is expected to be disabled.
        Assert.True(parts.sight.enabled);
        Assert.True(parts.supressor.enabled);
        Assert.False(parts.foregrip.enabled);
        Assert.False(parts.bipod.enabled);
        Assert.False(parts.flashlight.enabled);
        Assert.False(ak.sight.enabled);
        Assert.Empty(Engine.Exceptions);
    }
}
