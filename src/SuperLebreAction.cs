/*
 * A velocity power-up 30 duration units long: bind adds that length to the P_velocity timer and
 * returns the shared greater-stats operation's result for factor 2.2.
 */
using UnityEngine;

public class SuperLebreAction : ItemSceneBase, BasicListener {

	public override void initialize(){
		setDuration (30);
	}
	
	public override sbyte bind(SceneStats stats){
		stats.sumVelocity_P_Duration (getDuration ());

		return basicGreaterStatsOperation (2.2f, ref DefaultCoeficientStats.velocity, ref stats.P_velocity);
	}

	public override void beforeRunning(){
		// Stops the scene controller's item-duration UI update and opens the power panel with this
		// object as the listener; its parameterless notify brings up the super hare display.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Super_Hare,
												TRANSLATABLE_TERMS.Super_Hare_Description,
		                                        this);
	}

	public void notify(){
		StatsBarHandler.instance.showSuperHare ();
	}

	public void notify(string message){

	}
}
