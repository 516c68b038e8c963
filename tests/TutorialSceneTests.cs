/*
 * Builds the tutorial level in code and drives TutorialManager through its opening steps. After
 * each closed guide, walked-into point or destroyed barrier, it reads the manager's private step
 * counter by reflection. The last test jumps the counter to 25 to time the ending: the fade panel
 * comes first, then the saved tutorial flag and the main menu.
 */
using MissionProperties;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TutorialSceneTests : GameTest
{
    /// <summary>
    /// These fields are filled by Build. xUnit creates a new class instance for each test, so no
    /// state carries over between tests.
    /// </summary>
    TutorialManager tutorial;
    StepLevel level;
    GameObject barrier;

    // The tutorial scene: the round, the walk-to points (Resources/round/TutorialPoint), the guide
    // pictures, the waypoint arrow, the house, car and barrier props (their own behaviour is J31/J32's).
    void Build()
    {
        level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_TUTORIAL, 0);
        tutorial = level.Add<TutorialManager>("Tutorial");
        GameObject picture = Round.Prefab("round/Particle");
        // One prefab fills all three guide-picture slots.
        tutorial.guideClosePrefab = tutorial.movementAnalogicPrefab = tutorial.shotAnalogicPrefab = picture;
        tutorial.pointPlayer = tutorial.pointPlayerLarge = Round.Prefab("round/TutorialPoint");
        tutorial.positionSpawnPoint = level.Add("Spawn1").transform;
        tutorial.positionSpawnPoint2 = level.Add("Spawn2").transform;
        tutorial.zumbiAgarrador = level.Add("Grabber");
        tutorial.dinamicColliderZombie = level.Add("ZombieWall");
        tutorial.houseRummage = level.Add<RummageSystem>("House");
        tutorial.houseRummage.enabled = false;
        tutorial.carExplode = level.Add<ExplosionCar>("Car");
        tutorial.carExplode.enabled = false;
        tutorial.endPanel = level.Add<Image>("EndPanel");
        tutorial.endPanel.gameObject.SetActive(false);
        tutorial.endColor = Color.black;
        barrier = level.Add("Barrier", typeof(LineRenderer), typeof(MeshRenderer), typeof(EllipsoidParticleEmitter));
        barrier.AddComponent<LifeBarController>().lifeBar = barrier.GetComponent<LineRenderer>();
        BarrierController wall = barrier.AddComponent<BarrierController>();
        wall.renderObj = new Renderer[] { barrier.GetComponent<MeshRenderer>() };
        wall.repairParticle = barrier.GetComponent<EllipsoidParticleEmitter>();
        level.Add<BarrierDestroyNextStep>("BarrierStep").myBarrier = wall;
        GAPSWayPoint[] wps = new GAPSWayPoint[5];
        // Five waypoints at x = 0, 5, 10, 15 and 20, all with z = 5, each linked both ways to its
        // neighbour.
        for (int i = 0; i < wps.Length; i++)
        {
            wps[i] = level.Add<GAPSWayPoint>("WP" + i);
            wps[i].point = wps[i].transform;
            wps[i].transform.position = new Vector3(i * 5, 0, 5);
            if (i > 0) { wps[i - 1].next = wps[i]; wps[i].last = wps[i - 1]; }
        }
        tutorial.gaps = level.Gaps(wps[0]);
        level.Wake();
    }

    byte Step()
    {
        // Reads the private byte field step by reflection. Renaming the field or changing its type
        // breaks only this line, and only at run time.
        return (byte)typeof(TutorialManager).GetField("step", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tutorial);
    }

    static void CloseGuide()
    {
        Object.FindObjectOfType<GuideDialog>().onClickButton1();
        Engine.Frame();
    }

    static GameObject Point()
    {
        // The walk-to point is found through its TriggerManager. If more than one is alive,
        // FindObjectOfType may return any of them.
        return Object.FindObjectOfType<TriggerManager>().gameObject;
    }

    [Fact]
    public void J35_TutorialScene_GuidesAndWalkPointsAdvanceTheSteps()
    {
        Build();
        Assert.Equal(1, Step());
        Assert.False(level.scene.moveAnalog.activeSelf);
        // The counter is 1 at the start, and each closed guide is expected to advance it by one,
        // so two closed guides give 3.
        CloseGuide();
        CloseGuide();
        Assert.Equal(3, Step());
        Assert.True(level.scene.moveAnalog.activeSelf);
        Assert.True(tutorial.gaps.gameObject.activeSelf);

        level.Enter(Point());                           // walk to the first point
        Engine.Frame();
        Assert.Equal(4, Step());
        Assert.Equal(1, StepLevel.Open<GuideDialog>());
        // The second point is walked into while the guide from step 4 is still open, and the step
        // still moves to 5.
        level.Enter(Point());
        Engine.Frame();
        Assert.Equal(5, Step());
        Assert.Null(Object.FindObjectOfType<TriggerManager>());
        CloseGuide();
        Assert.Equal(6, Step());
        Assert.True(level.scene.shotAnalog.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BarrierGoneAdvancesTheTutorialOnce()
    {
        Build();
        Object.Destroy(barrier);
        // Three frames let the deferred destroy happen and let BarrierDestroyNextStep react. The
        // script then removes itself, so it cannot advance the tutorial a second time.
        Engine.Frames(3);
        Assert.Equal(2, Step());
        Assert.Null(Object.FindObjectOfType<BarrierDestroyNextStep>());
    }

    [Fact]
    public void LastStepSavesTheTutorialDoneAndLoadsTheMainMenu()
    {
        Build();
        // The counter is set to 25 so that one nextStep call reaches the ending.
        typeof(TutorialManager).GetField("step", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tutorial, (byte)25);
        tutorial.nextStep();
        StepLevel.Seconds(1.6f);
        Assert.True(tutorial.endPanel.gameObject.activeSelf);
        Assert.False(SGBD.getMetadata().getHistoryGameTutorialDone());
        // At 1.6 s the panel shows but nothing is saved yet. By 3.8 s in total the flag is saved
        // and build index 1 is loaded.
        StepLevel.Seconds(2.2f);
        Assert.True(SGBD.getMetadata().getHistoryGameTutorialDone());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Empty(Engine.Exceptions);
    }
}
