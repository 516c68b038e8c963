using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LevelObjectsTests : GameTest
{
    static BarrierController Barrier(KRound r, Vector3 at, barrierType type, float life)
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

    static int Copies(string name)
    {
        int n = 0;
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) if (go.name == name) n++;
        return n;
    }

    [Fact]
    public void J31_BarrierLosesLifeIsRepairedAndBreaksExplosionsHurtByDistance()
    {
        KRound r = new KRound();
        BarrierController wall = Barrier(r, new Vector3(0, 0, 3), barrierType.ZombieAttackBarrier, 200);
        DestroyableObject crate = r.Prop(new Vector3(5, 0, 0), 30);
        Engine.Frame();

        Assert.True(wall.decLife(50));
        Assert.Equal(150f, wall.getLife());
        Collider player = r.player.GetComponent<Collider>();
        wall.SendMessage("OnCollisionEnter", new Collision(wall.GetComponent<Collider>(), player));
        Engine.Frames(100);   // 2 s at 5 a second
        wall.SendMessage("OnCollisionExit", new Collision(wall.GetComponent<Collider>(), player));
        Assert.Equal(160f, wall.getLife(), 1);
        Assert.Equal(10f, r.scene.stats.amountRecoveryLifeBarrier, 1);
        Engine.Frames(10);
        Assert.Equal(160f, wall.getLife(), 1);

        GameObject blast = new GameObject("explosion", typeof(SphereCollider), typeof(ExplosionDamage));
        ExplosionDamage e = blast.GetComponent<ExplosionDamage>();
        e.damage = 100; e.area = 10; e.maxDamageArea = 0.3f; e.mediumDamageArea = 0.4f;
        e.mediumDamageAreaCoeficient = 0.5f; e.minDamageAreaCoeficient = 0.2f;
        e.zombieTag = "Enemy"; e.playerTag = "Player"; e.carTag = "Car"; e.damagePlayer = true; e.playerCoeficient = 0.1f;
        float life = r.scene.stats.getLife();
        blast.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());   // 3 away: medium band
        blast.SendMessage("OnTriggerEnter", player);                          // 0 away: full, times the player's share
        Assert.Equal(110f, wall.getLife(), 1);
        Assert.Equal(life - 10, r.scene.stats.getLife(), 1);

        crate.onHit(40, Vector3.zero, Vector3.forward);
        Assert.False(wall.decLife(500));
        Engine.Frame();
        Assert.Equal(1, Copies("crate_destroyed(Clone)"));
        Assert.Equal(1, Copies("debris(Clone)"));
        Assert.True(crate == null);
        Assert.True(wall == null);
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
        float[] at = { 2.9f, 6.9f, 7.1f };
        float[] left = { 900, 950, 980 };
        for (int i = 0; i < at.Length; i++)
        {
            BarrierController b = Barrier(r, new Vector3(at[i], 0, 0), barrierType.PlayerAttackBarrier, 1000);
            Engine.Frame();
            blast.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
            Assert.Equal(left[i], b.getLife(), 1);
        }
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
        wall.decLife(2);
        fence.onHit(2, Vector3.zero, Vector3.forward);
        Assert.True(fence.decLife(50));   // zombies' damage does not reach a player-attack barrier
        Assert.Equal(198f, fence.getLife());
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
        GameObject medkit = r.Asset("medkit");
        r.Spawner(medkit);
        GameObject button = r.Asset("searchButton", typeof(BoxCollider), typeof(SearchButtonController));
        button.transform.position = new Vector3(0, 3, 0);
        button.GetComponent<SearchButtonController>().layerRayCast = -1;
        r.scene.button_search = button;
        GameObject car = KRound.Sleeping("car", typeof(BoxCollider), typeof(RummageSystem));
        car.transform.position = new Vector3(0, 1, 1.5f);
        RummageSystem rummage = car.GetComponent<RummageSystem>();
        GameObject trunk = new GameObject("trunk");
        trunk.transform.position = new Vector3(-0.5f, 1, 1f);   // on the player's side of the car
        rummage.parentHouses = new[] { trunk.transform };
        rummage.searched = new byte[0];
        rummage.fixedItemObject = new[] { r.Asset("key") };
        rummage.keyStats = new[] { "" };
        car.SetActive(true);
        Engine.Frames(100);

        car.SendMessage("OnCollisionEnter", new Collision(car.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(10);
        Assert.Null(GameObject.Find("searchButton(Clone)"));
        Engine.Frames(15);
        GameObject shown = GameObject.Find("searchButton(Clone)");
        Assert.NotNull(shown);
        Assert.True(rummage.isSearched(0));

        Vector3 tap = r.scene.getMainCamera().WorldToScreenPoint(shown.transform.position);
        Engine.SetTouches(new Touch { fingerId = 3, phase = TouchPhase.Began, position = new Vector2(tap.x, tap.y) });
        Engine.Frame();
        Engine.SetTouches();
        Engine.Frame();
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
        rummage.fixedItemObject = new GameObject[0];
        rummage.keyStats = new string[0];
        house.SetActive(true);
        Engine.Frame();
        house.SendMessage("OnCollisionEnter", new Collision(house.GetComponent<Collider>(), r.player.GetComponent<Collider>()));
        Engine.Frames(25);
        Assert.True(rummage.isSearched(0));
        Engine.Frames(260);
        Assert.Null(GameObject.Find("searchButton(Clone)"));
        Assert.False(rummage.isSearched(0));
        Assert.Equal(0, rummage.searched[0]);
    }
}
