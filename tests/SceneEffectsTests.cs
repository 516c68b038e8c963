/*
 * Runs the scene effect components over simulated frames and checks what each one changes. Each
 * component is added to an inactive object so its fields can be set first, and then all six are
 * activated in the same loop. After 25 frames the rotation, alpha fade, UI position and colour
 * transition are each about halfway. Over the following frames the timed objects destroy
 * themselves, and the short circuit light flashes, emits particles and plays its clip.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneEffectsTests : GameTest
{
    /// <summary>
    /// The object is made inactive before T is added, so T's startup callbacks wait until the test
    /// activates it after filling in its fields.
    /// </summary>
    static T Sleeping<T>(string name, params System.Type[] with) where T : Component
    {
        GameObject go = new GameObject(name, with);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    [Fact]
    public void J36_SceneEffects_EachChangesWhatItAnimatesAndRemovesItself()
    {
        StaticRotationObject spin = Sleeping<StaticRotationObject>("spin");
        spin.velocityRotation = new Vector3(0, 90, 0);
        DestroyObjectTime shortLived = Sleeping<DestroyObjectTime>("shortLived");
        shortLived.timeToDestroy = 0.5f;
        FadeOutAlpha fade = Sleeping<FadeOutAlpha>("fade", typeof(MeshRenderer));
        fade.objRender = fade.GetComponent<MeshRenderer>();
        fade.duration = 1f;
        LightEffectShortCircuit lamp = Sleeping<LightEffectShortCircuit>("lamp", typeof(Light), typeof(AudioSource), typeof(EllipsoidParticleEmitter));
        lamp.particle = lamp.GetComponent<EllipsoidParticleEmitter>();
        lamp.GetComponent<AudioSource>().clip = AudioClip.Create("zap", 44100, 1, 44100, false);
        lamp.timeDisable = 0.5f;
        PositionRepeatUI arrow = Sleeping<PositionRepeatUI>("arrow", typeof(Image));
        arrow.to = new Vector3(100, 0, 0);
        TransitionColor3DObject glow = Sleeping<TransitionColor3DObject>("glow", typeof(MeshRenderer));
        glow.objectRender = glow.GetComponent<MeshRenderer>();
        glow.fromColor = Color.black;
        glow.toColor = Color.white;
        foreach (Component c in new Component[] { spin, shortLived, fade, lamp, arrow, glow }) c.gameObject.SetActive(true);

        Engine.Frames(25);                              // half a second
        // Since 25 frames are half a second, 90 degrees per second gives 45 degrees around Y,
        // compared with zero decimal places.
        Assert.Equal(45f, spin.transform.eulerAngles.y, 0);
        Assert.InRange(fade.objRender.material.color.a, 0.4f, 0.6f);
        Assert.InRange(arrow.GetComponent<RectTransform>().anchoredPosition3D.x, 40f, 60f);
        Assert.InRange(glow.objectRender.material.color.r, 0.4f, 0.6f);
        Assert.False(lamp.GetComponent<Light>().enabled);
        Engine.Frames(2);
        // Unity's overloaded equality makes a destroyed component compare equal to null; its 0.5
        // second lifetime has passed after 27 frames.
        Assert.True(shortLived == null);
        Assert.True(lamp.GetComponent<Light>().enabled);          // the short circuit's first flash
        Assert.True(lamp.particle.emit);
        Engine.Frames(12);
        Assert.True(lamp.GetComponent<AudioSource>().isPlaying);  // the crack as it drops
        Engine.Frames(20);
        Assert.True(fade == null);
        Assert.InRange(arrow.GetComponent<RectTransform>().anchoredPosition3D.x, 80f, 90f);   // past the end, on its way back
        Assert.Empty(Engine.Exceptions);
    }
}
