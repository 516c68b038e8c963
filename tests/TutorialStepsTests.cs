/*
 * Plays the tutorial from the shooting step to its end, using each step's own completion
 * component: ZombieDiedTrigger, the money point, ChangeWeaponNextStep, RummageNextStep,
 * SideMenuNextStep, CarExplodeNextStep, BarrierDestroyNextStep and GrabPlayerTutorial. Build lays
 * out the level, and Arm equips the player's weapons, before the root is activated, so every
 * component wakes with its fields set. The single test then alternates player actions (closing
 * guides, walking into points, hitting, tapping) with Engine.Frame calls and checks the private
 * step counter after each. Hits are sent as direct onHit calls, not as fired bullets.
 */
using MissionProperties;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialStepsTests : GameTest
{
    /// <summary>
    /// These fields are set by Build and Arm and read by the test. Because each test gets a fresh
    /// instance, they do not leak between tests.
    /// </summary>
    TutorialManager tutorial;
    StepLevel level;
    ZumbiController zombie;
    GerenciaArma weapons;
    /// <summary>
    /// The inactive root used by Asset, created on first use.
    /// </summary>
    GameObject assets;
    Button arrow;

    // The tutorial scene as TutorialSceneTests builds it, with what its later steps use: the zombie to
    // shoot (ZombieDiedTrigger) and the spawner whose item is the money to take (a NextStepEventTrigger
    // point), the house to search (RummageNextStep), the weapons out (ChangeWeaponNextStep), the side
    // menu (SideMenuNextStep), the car (CarExplodeNextStep), the barricade's debris, the grabbing
    // zombie (GrabPlayerTutorial, ZombieDiedTrigger) with the grab buttons, and the camera.
    void Build()
    {
        level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_TUTORIAL, 0);
        tutorial = level.Add<TutorialManager>("Tutorial");
        GameObject picture = Round.Prefab("round/Particle");
        tutorial.guideClosePrefab = tutorial.movementAnalogicPrefab = tutorial.shotAnalogicPrefab = picture;
        // One prefab fills every guide-picture slot that the later steps open.
        tutorial.statsBarPrefab = tutorial.weaponInfoPrefab = tutorial.reloadWeaponPrefab = picture;
        tutorial.sideMenuPrefab = tutorial.powerSideMenuPrefab = tutorial.inventorySideMenuPrefab = tutorial.objectivesSideMenuPrefab = picture;
        tutorial.pointPlayer = tutorial.pointPlayerLarge = Round.Prefab("round/TutorialPoint");
        tutorial.positionSpawnPoint = level.Add("Spawn1").transform;
        tutorial.positionSpawnPoint2 = level.Add("Spawn2").transform;
        tutorial.positionSpawnPoint3 = level.Add("Spawn3").transform;
        tutorial.positionSpawnPoint4 = level.Add("Spawn4").transform;
        tutorial.positionSpawnPoint5 = level.Add("Spawn5").transform;
        tutorial.positionSpawnPoint6 = level.Add("Spawn6").transform;
        tutorial.positionSpawnPoint7 = level.Add("Spawn7").transform;
        tutorial.dinamicCollider = level.Add("CarWall");
        tutorial.dinamicColliderZombie = level.Add("ZombieWall");
        GameObject house = level.Add("House", typeof(BoxCollider));   // one door to search, the score item in it
        house.transform.position = new Vector3(0, 1, 1.5f);
        tutorial.houseRummage = house.AddComponent<RummageSystem>();
        // The house has one door at (-0.5, 1, 1), nothing searched yet, and one fixed item: a
        // TutorialPoint copy, which the test later walks into as the found score item. keyStats
        // holds one empty key to match that single item.
        tutorial.houseRummage.parentHouses = new[] { UiTest.Ui<Transform>(house, "Door") };
        tutorial.houseRummage.parentHouses[0].position = new Vector3(-0.5f, 1, 1f);
        tutorial.houseRummage.searched = new byte[0];
        tutorial.houseRummage.fixedItemObject = new[] { Round.Prefab("round/TutorialPoint") };
        tutorial.houseRummage.keyStats = new[] { "" };
        house.AddComponent<RummageNextStep>();
        // The button is made under the inactive asset root, so only its copies wake. A layer mask
        // of -1 sets every bit, so the search ray may hit any layer.
        GameObject button = Asset("SearchButton", typeof(BoxCollider), typeof(SearchButtonController));
        button.transform.position = new Vector3(0, 3, 0);
        button.GetComponent<SearchButtonController>().layerRayCast = -1;
        level.scene.button_search = button;
        level.scene.transform.position = new Vector3(0, 8, -6);   // the camera above and behind the player
        level.scene.transform.LookAt(Vector3.zero);
        // The car sits at (10, 0, 10), away from the house near the origin. Its LineRenderer
        // serves as the life bar.
        GameObject car = level.Add("Car", typeof(BoxCollider), typeof(MeshRenderer), typeof(LineRenderer));
        car.transform.position = new Vector3(10, 0, 10);
        tutorial.carExplode = car.AddComponent<ExplosionCar>();
        tutorial.carExplode.lifeBar = car.AddComponent<LifeBarController>();
        tutorial.carExplode.lifeBar.lifeBar = car.GetComponent<LineRenderer>();
        tutorial.carExplode.explosionParticle = Round.Prefab("round/Particle");
        tutorial.carExplode.destroyedCar = Asset("Wreck");
        car.AddComponent<CarExplodeNextStep>();
        tutorial.endPanel = level.Add<Image>("EndPanel");
        tutorial.endPanel.gameObject.SetActive(false);
        GameObject barrier = level.Add("Barrier", typeof(LineRenderer), typeof(MeshRenderer), typeof(EllipsoidParticleEmitter));
        barrier.AddComponent<LifeBarController>().lifeBar = barrier.GetComponent<LineRenderer>();
        BarrierController wall = barrier.AddComponent<BarrierController>();
        wall.renderObj = new Renderer[] { barrier.GetComponent<MeshRenderer>() };
        wall.repairParticle = barrier.GetComponent<EllipsoidParticleEmitter>();
        // Unlike in TutorialSceneTests, the barricade here also gets dust, a broken-barrier asset
        // and a position reference, because the test shoots it down instead of destroying it
        // directly.
        wall.dustParticle = Round.Prefab("round/Particle");
        wall.destroyedBarrier = Asset("BrokenBarrier");
        wall.instantiatePosY = barrier.transform;
        level.Add<BarrierDestroyNextStep>("BarrierStep").myBarrier = wall;
        // Gaps is made with no first waypoint. The loop below sets firstWayPoint to the first
        // waypoint it creates and links the other five both ways, at x = 0 to 25 in steps of 5.
        tutorial.gaps = level.Gaps(null);
        GAPSWayPoint last = null;
        for (int i = 0; i < 6; i++)
        {
            GAPSWayPoint wp = level.Add<GAPSWayPoint>("WP" + i);
            wp.point = wp.transform;
            wp.transform.position = new Vector3(i * 5, 0, 5);
            if (last == null) tutorial.gaps.firstWayPoint = wp; else { last.next = wp; wp.last = last; }
            last = wp;
        }

        PlayerPrincipalReference body = level.player.GetComponent<PlayerPrincipalReference>();
        body.pointZombieFollow = new[] { UiTest.Ui<Transform>(level.player, "Follow") };   // where zombies close in
        level.Add("Blood", typeof(EllipsoidParticleEmitter), typeof(BloodController));
        GameObject money = Round.Prefab("round/TutorialPoint");
        level.spawn.itens = new[] { money, money };      // the first is the primary cartridge, cut without a primary weapon
        level.spawn.itemLevelAppearence = new[] { levelAppearanceItem.Comum, levelAppearanceItem.Comum };
        // Zombie spawning is off and both zombie lists are empty, so the spawner's only part in
        // the test is the money item. getSpawnItem is checked after the money point is taken.
        level.spawn.itemLA_Comum = 1;
        level.spawn.spawnItens = true;
        level.spawn.zombies = new GameObject[0];
        level.spawn.zombiesLevelAppearance = new levelAppearanceZombie[0];
        level.spawn.enableSpawn = level.spawn.spawnZombies = false;
        level.spawn.enabled = true;
        // The zombie to shoot stands 30 units down the z axis. The ZombieDiedTrigger on it is what
        // moves the step from 7 to 8.
        GameObject z = KZombie.Make(null, new Vector3(0, 0, 30), ZumbiController.behaviorZombie.Agressive);
        z.AddComponent<ZombieDiedTrigger>();
        tutorial.zumbiShot = zombie = z.GetComponent<ZumbiController>();
        PushedButton pushed = level.Add<PushedButton>("Pushed");   // the grab-escape buttons
        pushed.pushedButtonL = level.Add<GUITexture>("PushL");
        pushed.pushedButtonR = level.Add<GUITexture>("PushR");
        // There are no other buttons to hide during the grab.
        pushed.hideButtons = new GUITexture[0];
        // Arm also runs before activation, so the weapons wake with their bones, clips and
        // animations set.
        Arm();
        SideMenuManager menu = level.scene.sideMenu.AddComponent<SideMenuManager>();   // the side menu and its arrow button
        arrow = UiTest.Ui<Button>(level.scene.sideMenu, "ArrowButton");
        // Clicking the arrow calls changeStatus; the test triggers it with arrow.onClick.Invoke().
        arrow.onClick.AddListener(menu.changeStatus);
        menu.arrowSideMenu = UiTest.Ui<Image>(arrow.gameObject, "Arrow").rectTransform;
        menu.backgroundMenu = UiTest.Ui<Image>(level.scene.sideMenu, "Background").rectTransform;
        menu.powerButton = UiTest.Ui<Button>(level.scene.sideMenu, "Power");
        menu.inventoryButton = UiTest.Ui<Button>(level.scene.sideMenu, "Inventory");
        menu.objectiveButton = UiTest.Ui<Button>(level.scene.sideMenu, "Objectives");
        menu.posXOpened = 100; menu.posXClosed = -100;
        level.scene.sideMenu.AddComponent<SideMenuNextStep>();
        GameObject grabber = KZombie.Make(null, new Vector3(0, 0, 3), ZumbiController.behaviorZombie.Peaceful);
        grabber.SetActive(false);                       // woken by its step
        grabber.AddComponent<ZombieDiedTrigger>();
        grabber.AddComponent<GrabPlayerTutorial>();
        ZumbiController g = grabber.GetComponent<ZumbiController>();
        g.animacaoAtaque = "";                          // it only grabs
        g.grabAnimation = "grab"; g.grabAttackAnimation = "grabAttack";
        tutorial.zumbiAgarrador = grabber;
        level.root.SetActive(true);                     // woken as StepLevel.Wake does, the weapons left out
        Engine.Frame();
    }

    // The player's weapons out: the Beretta and the knife with their bones, bullets and animations,
    // and the HUD weapon image (its change watched by ChangeWeaponNextStep).
    void Arm()
    {
        // GetComponentInChildren with true also searches inactive children, which matters because
        // the level root is still inactive at this point.
        GerenciaArma holster = level.player.GetComponentInChildren<GerenciaArma>(true);
        holster.enabled = false;                        // the weapon image on the HUD is the one in use
        // This AudioSource is the one the test later passes to changeCurrentWeapon.
        GameObject hud = level.Add("WeaponButton", typeof(AudioSource));
        weapons = hud.AddComponent<GerenciaArma>();
        weapons.weaponIconImage = UiTest.Ui<Image>(hud, "Icon");
        weapons.actualBullets = UiTest.Ui<Text>(hud, "Actual");
        weapons.remainderBullets = UiTest.Ui<Text>(hud, "Reserve");
        weapons.separatorBullets = UiTest.Ui<Text>(hud, "Separator");
        hud.AddComponent<ChangeWeaponNextStep>();
        level.Add<BulletList>("Bullets");
        Transform hand = UiTest.Ui<Transform>(level.player, "Hand"), spine = UiTest.Ui<Transform>(level.player, "Spine");
        PrimaryWeapon gun = holster.GetComponentInChildren<PrimaryWeapon>(true);
        gun.gameObject.AddComponent<AudioSource>();
        // Both weapons hang from the player's Hand and Spine children, and Spine serves as both
        // the spine bone and the root bone.
        gun.personHand = hand; gun.spineBone = gun.rootBone = spine;
        gun.animationShot = "Beretta_Shot"; gun.animationReload = "Beretta_Reload"; gun.walkWeaponAnimation = "Beretta_Walk";
        gun.animationChangingWeapon = "Beretta_Change"; gun.animationIdle = "Beretta_Idle"; gun.animationShotPose = "Beretta_Pose";
        gun.SaidaProjetil = gun.explosionPos = hand;
        gun.bala = KRound.Sleeping("Bullet");
        gun.bala.tag = gun.bulletTag = "Beretta";
        gun.tiroSom = gun.silencedShot = gun.reloadSound = KRound.Clip("shot", 0.05f);
        WhiteWeapon knife = holster.GetComponentInChildren<WhiteWeapon>(true);
        knife.gameObject.AddComponent<AudioSource>();
        knife.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        knife.tag = "FacaCaca";
        knife.personHand = hand; knife.spineBone = knife.rootBone = spine;
        knife.animationShot = "Knife_Shot"; knife.walkWeaponAnimation = "Knife_Walk"; knife.animationChangingWeapon = "Knife_Change";
        knife.animationIdle = "Knife_Idle"; knife.animationShotPose = "Knife_Pose";
        knife.disparosPorMinuto = 60;
        knife.tiroSom = knife.collisionSound = KRound.Clip("swing", 0.3f);
    }

    // A prefab: under an inactive root, so it wakes only in its copies.
    GameObject Asset(string name, params System.Type[] components)
    {
        // The root is created once, inactive, and then reused. SetParent with false keeps the new
        // object's local position, so positions set later are relative to this root at the origin.
        if (assets == null) { assets = new GameObject("Assets"); assets.SetActive(false); }
        GameObject go = new GameObject(name);
        go.transform.SetParent(assets.transform, false);
        foreach (System.Type t in components) go.AddComponent(t);
        return go;
    }

    byte Step()
    {
        return (byte)typeof(TutorialManager).GetField("step", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tutorial);
    }

    static void CloseGuide()
    {
        Object.FindObjectOfType<GuideDialog>().onClickButton1();
        Engine.Frame();
    }

    void Walk(string to)
    {
        // GameObject.Find only sees active objects, so each Walk reaches whichever point is live
        // at that moment; all the copies share the name TutorialPoint(Clone).
        level.Enter(GameObject.Find(to));
        Engine.Frame();
    }

    [Fact]
    public void TutorialRunsFromTheShootingStepToTheMainMenuThroughItsNextStepScripts()
    {
        Build();
        // Replays the opening of TutorialSceneTests to reach step 6: two guides, two points, then
        // one more guide.
        CloseGuide(); CloseGuide();
        Walk("TutorialPoint(Clone)"); Walk("TutorialPoint(Clone)");
        CloseGuide();
        Assert.Equal(6, Step());

        CloseGuide();                                   // the shooting step: no guide, the zombie
        Assert.Equal(7, Step());
        // At step 7, touch shooting is expected to be on and the zombie wall off.
        Assert.True(ShotController.enableTouch);
        Assert.False(tutorial.dinamicColliderZombie.activeSelf);
        // The hit leaves 0.5 life whatever the starting value; with 100 life, for example, it
        // deals 99.5.
        zombie.onHit(zombie.getLife() - 0.5f, zombie.transform.position, Vector3.forward);
        Engine.Frame();
        Assert.Equal(8, Step());                        // ZombieDiedTrigger: dead below 1 life
        Assert.Null(zombie.GetComponent<ZombieDiedTrigger>());
        CloseGuide();
        Assert.Equal(8, Step());                        // only the money advances it
        Walk("TutorialPoint(Clone)");
        Assert.Equal(9, Step());
        Assert.False(level.spawn.getSpawnItem());
        CloseGuide(); CloseGuide(); CloseGuide();
        Assert.Equal(12, Step());
        CloseGuide();
        Assert.Equal(12, Step());                       // only changing the weapon advances it
        weapons.changeCurrentWeapon(weapons.GetComponent<AudioSource>());
        Engine.Frame();
        Assert.Equal(13, Step());                       // ChangeWeaponNextStep
        Assert.Null(weapons.GetComponent<ChangeWeaponNextStep>());
        // The waypoint arrow is expected on at step 13 and off again once the house has been
        // searched.
        Assert.True(tutorial.gaps.gameObject.activeSelf);

        CloseGuide();                                   // the player walks up to the house and taps the search button
        Collision touch = new Collision(tutorial.houseRummage.GetComponent<Collider>(), level.player.GetComponent<Collider>());
        // The contact is held for 25 frames and then ended. The search button copy must still
        // exist afterwards, because it is found by name on the next line.
        tutorial.houseRummage.SendMessage("OnCollisionEnter", touch);
        Engine.Frames(25);
        tutorial.houseRummage.SendMessage("OnCollisionExit", touch);
        // The button's world point (0, 3, 0), seen from the camera at (0, 8, -6), is converted to
        // screen pixels and touched there for one frame, then released.
        Vector3 tap = level.scene.getMainCamera().WorldToScreenPoint(GameObject.Find("SearchButton(Clone)").transform.position);
        Engine.SetTouches(new Touch { fingerId = 3, phase = TouchPhase.Began, position = new Vector2(tap.x, tap.y) });
        Engine.Frame();
        Engine.SetTouches();
        Engine.Frame();
        Assert.Equal(14, Step());                       // RummageNextStep
        Assert.False(tutorial.gaps.gameObject.activeSelf);
        Walk("TutorialPoint(Clone)");                   // the score item found in the house
        Assert.Equal(15, Step());

        CloseGuide();
        // The side menu is expected to be shown at step 15, but only opening it with the arrow
        // advances the step to 16.
        Assert.True(level.scene.sideMenu.activeSelf);
        Assert.Equal(15, Step());
        arrow.onClick.Invoke();                         // the player opens the side menu
        Engine.Frame();
        Assert.Equal(16, Step());                       // SideMenuNextStep
        Assert.False(arrow.interactable);
        // Four more guides take the step from 16 to 20. The arrow is locked while they show and
        // usable again at 20, with the menu closed.
        CloseGuide(); CloseGuide(); CloseGuide(); CloseGuide();
        Assert.Equal(20, Step());
        Assert.True(arrow.interactable);
        Assert.False(SideMenuNextStep.instanceManager.isOpened());

        float full = tutorial.carExplode.getLife();
        tutorial.carExplode.onHit(30, Vector3.zero, Vector3.forward);
        Assert.Equal(full, tutorial.carExplode.getLife());   // locked since the start, whichever woke first
        Walk("TutorialPoint(Clone)");                   // to the safe area
        Assert.Equal(21, Step());
        // Hits of 30 are sent, one frame each, until the car is destroyed or out of life; with 100
        // life that takes four hits. The null check covers the component being destroyed partway
        // through the loop.
        while (tutorial.carExplode != null && tutorial.carExplode.getLife() > 0)   // the player shoots the car
        {
            tutorial.carExplode.onHit(30, tutorial.carExplode.transform.position, Vector3.forward);
            Engine.Frame();
        }
        Engine.Frame();
        Assert.Equal(22, Step());                       // CarExplodeNextStep
        CloseGuide();
        Assert.Equal(23, Step());
        Assert.False(tutorial.dinamicCollider.activeSelf);
        Walk("TutorialPoint(Clone)");
        Assert.Equal(24, Step());
        // The barricade is reached through the step script's static instance.
        BarrierController wall = BarrierDestroyNextStep.instance.myBarrier;
        // Unity's == null becomes true once the barricade is destroyed, which ends the loop.
        while (wall != null)                            // the player shoots the barricade down
        {
            wall.onHit(30, wall.transform.position, Vector3.forward);
            Engine.Frame();
        }
        Engine.Frame();
        Assert.Equal(25, Step());                       // BarrierDestroyNextStep
        Assert.True(tutorial.zumbiAgarrador.activeSelf);

        Engine.Frame();                                 // the grabber wakes and grabs the player
        ZumbiController grabber = tutorial.zumbiAgarrador.GetComponent<ZumbiController>();
        // The grab starts from a direct collision message. The guide open at that moment is kept
        // so the test can check it gets replaced.
        grabber.SendMessage("OnCollisionEnter", new Collision(grabber.GetComponent<Collider>(), level.player.GetComponent<Collider>()));
        GuideDialog kill = Object.FindObjectOfType<GuideDialog>();
        Engine.Frame();
        Assert.True(PushedButton.referenceButton.isGrabPlayer());
        Assert.True(kill == null);                      // GrabPlayerTutorial: "press the buttons" in its place
        Assert.Equal(1, StepLevel.Open<GuideDialog>());
        // 1000 damage kills the grabber outright, which frees the player and moves the step to 26.
        grabber.onHit(1000, grabber.transform.position, Vector3.forward);
        Engine.Frame();
        Assert.False(PushedButton.referenceButton.isGrabPlayer());
        Assert.Equal(26, Step());                       // ZombieDiedTrigger

        // Same ending as in TutorialSceneTests: the panel by 1.6 s, then the save and the main
        // menu by 3.8 s.
        StepLevel.Seconds(1.6f);                        // the end: fade, save, the main menu
        Assert.True(tutorial.endPanel.gameObject.activeSelf);
        Assert.False(SGBD.getMetadata().getHistoryGameTutorialDone());
        StepLevel.Seconds(2.2f);
        Assert.True(SGBD.getMetadata().getHistoryGameTutorialDone());
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.Empty(Engine.Exceptions);
    }
}
