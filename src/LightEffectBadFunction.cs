/*
 * Makes a light flicker like a faulty fixture: it stays on for timeDisable seconds, then goes off,
 * on and off for timeEnable seconds each, and comes back on, repeating.
 */
using UnityEngine;

public class LightEffectBadFunction : MonoBehaviour {

    public float timeEnable = 0.1f, timeDisable = 3;
    private Light myLight;
    private float count;
    private LIGHT_SHORT_CIRCUIT_STAGES lightStage;

	// Use this for initialization
	void Start () {
        myLight = this.GetComponent<Light>();
        myLight.enabled = true;
        this.count = timeDisable;
        // The light is on during the Disabled stage; each case sets the light for the next
        // interval and names the stage that follows.
        this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Disabled;
	}
	
	// Update is called once per frame
	void Update () {
        // A stage switch reloads the counter without decrementing it that frame, so each interval
        // lasts its time plus about one frame.
        if (count < 0)
        {
            switch (this.lightStage)
            {
                case LIGHT_SHORT_CIRCUIT_STAGES.Disabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = false;                    
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.First_enabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.First_enabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = true;                    
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Fast_disabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.Fast_disabled:
                    this.count = this.timeEnable;
                    this.myLight.enabled = false;                    
                    this.lightStage = LIGHT_SHORT_CIRCUIT_STAGES.Second_enabled;
                    break;
                case LIGHT_SHORT_CIRCUIT_STAGES.Second_enabled:
                    this.count = this.timeDisable;
                    this.myLight.enabled = true;                    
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
