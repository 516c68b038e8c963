/*
 * Exercises the level's trigger components. Each test calls OnTriggerEnter through SendMessage
 * with a collider of a chosen tag, then checks the sound, the mission step, the dialogs opened and
 * whether the trigger removed itself. Most tests build on MissionStepsTests.DefensiveTwo, whose
 * mission step counter reads 0 before any trigger fires.
 */
using UnityEngine;
using Xunit;

public class TriggerTests : GameTest
{
    /// <summary>
    /// Reuses the DefensiveTwo level and drops its barriers, which these tests do not need.
    /// </summary>
    static StepLevel Level(out MissionStepsDefensiveTwo mission)
    {
        GameObject[] barriers;
        return MissionStepsTests.DefensiveTwo(out mission, out barriers);
    }

    [Fact]
    public void J33_LevelTriggersAndSteps_TaggedColliderRunsActionThenHandlerAndGoes()
    {
        MissionStepsDefensiveTwo mission;
        StepLevel level = Level(out mission);
        AudioSource speaker = level.Add("Speaker", typeof(AudioSource)).GetComponent<AudioSource>();
        // 44100 samples at 44100 Hz in mono make a one-second clip.
        AudioClip clip = AudioClip.Create("scream", 44100, 1, 44100, false);
        PlayAudioTrigger trigger = StepLevel.Trigger<PlayAudioTrigger>("Player", "NextStepEvent", true, t =>
        {
            t.destroyObject = true;
            t.audio = speaker;
            t.clip = clip;
        });
        Engine.Frame();

        GameObject zombie = new GameObject("zombie", typeof(BoxCollider));
        zombie.tag = "Zombie";
        // SendMessage calls OnTriggerEnter at once, with no physics step. A collider tagged Zombie
        // must not start the sound.
        trigger.SendMessage("OnTriggerEnter", zombie.GetComponent<Collider>());
        Assert.False(speaker.isPlaying);

        trigger.SendMessage("OnTriggerEnter", level.player.GetComponent<Collider>());
        Assert.Same(clip, speaker.clip);
        Assert.True(speaker.isPlaying);
        // The same contact is also expected to move the mission on by one step and open exactly
        // one guide dialog.
        Assert.Equal(1, MissionStepsTests.Step(mission));
        Assert.Equal(1, StepLevel.Open<GuideDialog>());
        Engine.Frame();
        // Unity destroys objects at the end of a frame, so the trigger's object is only gone after
        // Engine.Frame.
        Assert.True(trigger.gameObject == null);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void OneHitWithoutDestroyObjectRemovesOnlyTheComponent()
    {
        GameObject go = new GameObject("speaker", typeof(AudioSource));
        go.GetComponent<AudioSource>().clip = AudioClip.Create("s", 44100, 1, 44100, false);
        go.SetActive(false);
        PlaySoundTrigger trigger = go.AddComponent<PlaySoundTrigger>();
        trigger.triggerTag = "Player";
        // The event class is blank. The trigger is still expected to play its sound and remove
        // itself without raising an exception.
        trigger.eventClass = "  ";
        trigger.oneHit = true;
        go.SetActive(true);
        GameObject player = new GameObject("player", typeof(BoxCollider));
        player.tag = "Player";
        Engine.Frame();

        go.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Frame();
        Assert.True(go.GetComponent<AudioSource>().isPlaying);
        Assert.Null(go.GetComponent<PlaySoundTrigger>());
        // Unity's overloaded != is false for destroyed objects, so this line checks that the
        // GameObject itself survived.
        Assert.True(go != null);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void CameraPanTriggerLivesUntilThePanEndsThenShowsButtonsAndGoes()
    {
        MissionStepsDefensiveTwo mission;
        StepLevel level = Level(out mission);
        Transform look = level.Add("Look").transform;
        look.position = new Vector3(0, 0, 20);
        CinematographicCameraEffect pan = StepLevel.Trigger<CinematographicCameraEffect>("Player", "", true, t =>
        {
            t.destroyObject = true;
            t.positionEffect = look;
            t.parentZombie = new GameObject("zombies");
            t.pauseZombies = new GameObject[0];
        });

        level.Enter(pan.gameObject);
        Engine.Frame();
        Assert.True(pan != null);
        Assert.False(level.scene.moveAnalog.activeSelf);
        Assert.True(FollowTarget.instance.getIsFollow());

        // Eight seconds are expected to outlast the pan. Afterwards following has stopped, the
        // trigger is gone and the move analog is shown again.
        StepLevel.Seconds(8);
        Assert.False(FollowTarget.instance.getIsFollow());
        Assert.True(pan == null);
        Assert.True(level.scene.moveAnalog.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void WaitNullObjectNotifiesItsListenerOnceTheObjectIsGone()
    {
        MissionStepsDefensiveTwo mission;
        StepLevel level = Level(out mission);
        GameObject boss = new GameObject("boss");
        WaitNullObject wait = new GameObject("wait").AddComponent<WaitNullObject>();
        wait.listener = mission.gameObject;
        wait.checkObject = boss;
        Engine.Frame();
        Assert.Equal(0, MissionStepsTests.Step(mission));

        // Destroy only takes effect after the current frame, so WaitNullObject can see the boss
        // gone no earlier than the next frame.
        Object.Destroy(boss);
        Engine.Frames(2);
        Assert.Equal(1, MissionStepsTests.Step(mission));
        // The waiter is expected to remove itself once it has notified its listener.
        Assert.True(wait == null);
    }

    [Fact]
    public void GapsArrowFollowsThePlayerAndSwitchesWaypointsOnItsTriggers()
    {
        MissionStepsDefensiveTwo mission;
        StepLevel level = Level(out mission);
        GAPSWayPoint first = level.Add<GAPSWayPoint>("WP1"), second = level.Add<GAPSWayPoint>("WP2");
        first.point = first.transform;
        second.point = second.transform;
        second.transform.position = new Vector3(0, 0, 10);
        first.next = second;
        second.last = first;
        GameObject forward = level.Add("Forward"), back = level.Add("Back");
        second.nextTrigger = new[] { forward };
        second.lastTrigger = new[] { back };
        GAPSManager gaps = level.Gaps(first);
        level.Wake();
        // The player is moved after Wake. One frame later, the GAPS arrow's x and z are expected
        // to match the player's, 4 and -3.
        level.player.transform.position = new Vector3(4, 0, -3);
        Engine.Frame();
        Assert.Equal(4f, gaps.transform.position.x);
        Assert.Equal(-3f, gaps.transform.position.z);

        GameObject marker = new GameObject("marker", typeof(BoxCollider));
        marker.tag = "GAPSNext";
        // A GAPSNext contact is expected to make second the current waypoint, with its forward
        // object active and its back object inactive. GAPSLast then returns to first.
        gaps.SendMessage("OnTriggerEnter", marker.GetComponent<Collider>());
        Assert.Same(second, gaps.getActualWayPoint());
        Assert.True(forward.activeSelf);
        Assert.False(back.activeSelf);

        marker.tag = "GAPSLast";
        gaps.SendMessage("OnTriggerEnter", marker.GetComponent<Collider>());
        Assert.Same(first, gaps.getActualWayPoint());
        Engine.Frame();
        Assert.Empty(Engine.Exceptions);
    }
}
