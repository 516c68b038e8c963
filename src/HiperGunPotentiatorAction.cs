/*
 * A damage power-up 45 duration units long that sets the hiper potentiator flag, adds its length
 * to the P_damage timer and returns the shared greater-stats operation's result for factor 3.
 */
using UnityEngine;

public class HiperGunPotentiatorAction : ItemSceneBase, BasicListener {

	public override void initialize(){
		setDuration (45);
	}

	public override sbyte bind(SceneStats stats){
		stats.hiperGunPotentiator = true;
		stats.sumDamage_P_Duration (getDuration ());

		return basicGreaterStatsOperation (3f, ref DefaultCoeficientStats.damage, ref stats.P_damage);
	}

	public override void beforeRunning(){
		// Turns off the scene controller's item-duration UI update, then opens the power panel
		// with this object passed as the listener.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Hiper_Gun_Potentiator,
												TRANSLATABLE_TERMS.Hiper_Gun_Potentiator_Description,
		                                        this);
	}
	
	/// <summary>
	/// The parameterless notify brings up the hiper potentiator display, while the string overload
	/// ignores its message.
	/// </summary>
	public void notify(){
		StatsBarHandler.instance.showHiperPotentiator ();
	}
	
	public void notify(string message){
		
	}
}
