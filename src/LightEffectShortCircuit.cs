/*
 * Simulates an electrical short. After timeDisable seconds dark, the light and particle emitter
 * flash on, off and on for timeEnable seconds each, then go dark again, and the AudioSource plays
 * as the first flash ends. Update counts down, and when the counter goes negative it runs the
 * current stage's case, which sets the outputs, reloads the counter and names the next stage,
 * cycling through all four.
 */
using UnityEngine;

public class LightEffectShortCircuit : MonoBehaviour {

    /// <summary>
    /// Its emit flag is toggled together with the light; Start writes to it at once, so it has to
    /// be assigned in the inspector.
    /// </summary>
    public EllipsoidParticleEmitter particle;
    public float timeEnable = 0.1f, timeDisable = 3;
    private Light myLight;
    private AudioSource myAudio;
    private float count;
    private LIGHT_SHORT_CIRCUIT_STAGES lightStage;

	// Use this for initialization
	void Start () {
        myLight = this.GetComponent<Light>();
        myAudio = this.GetComponent<AudioSource>();
        myLight.enabled = false;
        particle.emit = false;
        this.count = timeDisable;
        this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Disabled;
	}
	
	// Update is called once per frame
	void Update () {
        if (count < 0)
        {
            switch (this.lightStage)
            {
                case LIGHT_SHORT_CIRCUIT_STAGES.Disabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = true;
                    this.particle.emit = true;
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.First_enabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.First_enabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = false;
                    this.particle.emit = false;
                    // The sound starts here and no later stage stops it.
                    myAudio.Play();
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Fast_disabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.Fast_disabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = true;
                    this.particle.emit = true;
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Second_enabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.Second_enabled:
                    this.count = this.timeDisable;
                    this.myLight.enabled = false;
                    this.particle.emit = false;
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Disabled;
                    break;
            }
        }
        else
        {
            count -= Time.deltaTime;
        }
	}
}
