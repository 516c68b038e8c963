/*
 * Tests the player in a live round by running frames and feeding touches. Each test builds a
 * KRound and runs one Engine.Frame so its components start. It then sets touches with
 * Engine.SetTouches before each frame and checks the player's transform, the scene's life, the
 * grab progress bar or the follow camera. A stick drag is one Began touch followed by repeated
 * Moved touches, and an empty SetTouches call lifts the finger.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    // The movement stick's centre on a 1000 x 600 screen, as PersonMovementController lays it out,
    // plus the half-stick shift it takes off each touch.
    static Touch Stick(TouchPhase phase, float dx, float dy) =>
        new Touch { fingerId = 1, phase = phase, position = new Vector2(150 + 50 + dx, 130 + 50 + dy) };

    [Fact]
    public void J28_PlayerMovesByStickIsHurtHealedGrabbedAndDies()
    {
        KRound r = new KRound();
        Engine.Frame();
        Vector3 start = r.player.transform.position;

        Engine.SetTouches(Stick(TouchPhase.Began, 0, 0));
        Engine.Frame();
        // Pushing the stick straight up for 25 frames must carry the player more than 0.5 forward
        // on z while x stays equal to three decimals.
        for (int i = 0; i < 25; i++) { Engine.SetTouches(Stick(TouchPhase.Moved, 0, 80)); Engine.Frame(); }
        Assert.True(r.player.transform.position.z - start.z > 0.5f);
        Assert.Equal(start.x, r.player.transform.position.x, 3);
        Assert.True(r.anim.IsPlaying("M4_Walk"));   // not aiming: the weapon's walk
        // An empty touch list releases the stick, so the player stands still for the life checks
        // below.
        Engine.SetTouches();
        Engine.Frame();

        float life = r.scene.stats.getLife();
        // With the default defense the full 30 comes off, unlike the 0.5 defense case in the next
        // test.
        r.life.decLife(30);
        Engine.Frame();
        Assert.Equal(life - 30, r.scene.stats.getLife());

        GameObject medkit = new GameObject("medkit", typeof(SphereCollider), typeof(VidaScript));
        // Touching the VidaScript trigger gives back 15 of the 30 just lost, so life ends at life
        // - 15.
        medkit.SendMessage("OnTriggerEnter", r.player.GetComponent<Collider>());
        Engine.Frame();
        Assert.Equal(life - 15, r.scene.stats.getLife());

        // The assertions in the loop tie the 3 to the number of taps. Each tap moves the bar by a
        // third, and the grab is over after the third.
        Assert.True(r.pushed.zombieGrabPlayer(3, new Vector3(0, 0, 1)));
        Engine.Frame();
        ProgressBar taps = GameObject.Find("PushedProgress(Clone)").GetComponent<ProgressBar>();
        for (int i = 0; i < 3; i++)
        {
            // Finger 2 taps away from the stick. Each Began is paired with an Ended, so every tap
            // is a fresh press.
            Engine.SetTouches(new Touch { fingerId = 2, phase = TouchPhase.Began, position = new Vector2(250, 160) });
            Engine.Frame();
            // Example: after the first tap, 100 * 1 / 3 = 33.333 formats as "33.3%". The second
            // and third taps show "66.7%" and "100.0%".
            Assert.Equal((100f * (i + 1) / 3).ToString("0.0") + "%", taps.progress_text.text);
            Engine.SetTouches(new Touch { fingerId = 2, phase = TouchPhase.Ended, position = new Vector2(250, 160) });
            Engine.Frame();
        }
        Assert.False(r.pushed.isGrabPlayer());
        Assert.False(taps.gameObject.activeSelf);

        // Damage far above any remaining life kills the player. The 40 frames let the death path
        // stop movement and set the save mode to DEAD.
        r.life.decLife(1000);
        Engine.Frames(40);
        Assert.False(r.life.canMove());
        Assert.Equal(SceneController.SAVE_MODE.DEAD, r.scene.saveMode);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void DamageIsScaledByDefenseAndHealingCappedAtStartingLife()
    {
        KRound r = new KRound();
        Engine.Frame();
        float start = r.scene.stats.getLife();
        // With P_defense at 0.5, decLife(20) costs 10, because the damage is multiplied by the
        // defense.
        r.scene.stats.P_defense = 0.5f;
        r.life.decLife(20);
        Engine.Frame();
        Assert.Equal(start - 10, r.scene.stats.getLife());

        // The heal is far larger than the 10 lost, yet life stops at its starting value.
        new ItemAction().itemAction(3, 1000);
        Engine.Frame();
        Assert.Equal(start, r.scene.stats.getLife());
    }

    [Fact]
    public void StickHeldOnAnExactDiagonalMovesAlongIt()
    {
        KRound r = new KRound();
        Engine.Frame();
        Vector3 start = r.player.transform.position;
        Engine.SetTouches(Stick(TouchPhase.Began, 0, 0));
        Engine.Frame();
        // The offset (-60, -60) from the centre is equal parts left and down. The move must
        // therefore have equal x and z, both negative.
        for (int i = 0; i < 25; i++) { Engine.SetTouches(Stick(TouchPhase.Moved, -60, -60)); Engine.Frame(); }
        Vector3 moved = r.player.transform.position - start;
        Assert.True(moved.z < -0.3f);                       // down-left, not forward
        Assert.Equal(moved.z, moved.x, 2);
    }

    [Fact]
    public void RoadBlockAheadStopsTheStick()
    {
        KRound r = new KRound();
        // The box is 0.2 deep and centred at z 0.6, so its near face is at z 0.5, just ahead of a
        // player starting at z 0.
        GameObject block = new GameObject("block", typeof(BoxCollider));
        block.tag = "RoadBlock";
        block.transform.position = new Vector3(0, 0, 0.6f);
        block.GetComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
        Engine.Frame();

        Engine.SetTouches(Stick(TouchPhase.Began, 0, 0));
        Engine.Frame();
        for (int i = 0; i < 25; i++) { Engine.SetTouches(Stick(TouchPhase.Moved, 0, 80)); Engine.Frame(); }
        // The player must not move at all; it does not simply stop against the block.
        Assert.Equal(0f, r.player.transform.position.z, 3);

        // The collider is kept and only the tag is dropped, so the stop depends on the RoadBlock
        // tag and not on the collision.
        block.tag = "Untagged";
        for (int i = 0; i < 5; i++) { Engine.SetTouches(Stick(TouchPhase.Moved, 0, 80)); Engine.Frame(); }
        Assert.True(r.player.transform.position.z > 0.1f);
    }

    [Fact]
    public void CameraFollowsBehindAndShakesBack()
    {
        KRound r = new KRound();
        // With distance 3 and height 2, the camera settles after 200 frames at z -3 and y 2,
        // behind and above a player at the origin.
        r.follow.distance = 3; r.follow.height = 2;
        Engine.Frames(200);
        Vector3 p = r.camera.transform.position;
        Assert.Equal(-3f, p.z, 2);
        Assert.Equal(2f, p.y, 1);

        Quaternion rest = r.camera.transform.rotation;
        // vibrate tilts the camera on the next frame. Forty frames later its x angle is back
        // within 0.1 degree of rest.
        r.follow.vibrate();
        Engine.Frame();
        Assert.NotEqual(rest.eulerAngles, r.camera.transform.rotation.eulerAngles);
        Engine.Frames(40);
        Assert.InRange(r.camera.transform.rotation.eulerAngles.x - rest.eulerAngles.x, -0.1f, 0.1f);
    }
}
