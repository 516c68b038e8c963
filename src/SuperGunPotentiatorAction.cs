/*
 * A damage power-up 40 duration units long that sets the super potentiator flag, adds its length
 * to the P_damage timer and returns the shared greater-stats operation's result for factor 2.
 */
using UnityEngine;

public class SuperGunPotentiatorAction : ItemSceneBase, BasicListener {

	public override void initialize(){
		setDuration (40);
	}

	public override sbyte bind(SceneStats stats){
        stats.superGunPotentiator = true;
		stats.sumDamage_P_Duration (getDuration ());

		return basicGreaterStatsOperation (2f, ref DefaultCoeficientStats.damage, ref stats.P_damage);
	}

	public override void beforeRunning(){
		// Stops the scene controller's item-duration UI update, then opens the power panel with
		// this object passed as the listener.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Super_Gun_Potentiator,
												TRANSLATABLE_TERMS.Super_Gun_Potentiator_Description,
		                                        this);
	}

	/// <summary>
	/// The parameterless notify brings up the aurea display, while the string overload does
	/// nothing.
	/// </summary>
	public void notify(){
		StatsBarHandler.instance.showAurea ();
	}

	public void notify(string message){
		
	}	
}
