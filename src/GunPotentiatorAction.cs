/*
 * A damage power-up 480 duration units long: bind adds that length to the damage timer and returns
 * the shared greater-stats operation's result for factor 1.3 on D_damage.
 */
using UnityEngine;

public class GunPotentiatorAction : ItemSceneBase {

	public override void initialize(){
		setDuration (480);
	}
	
	public override sbyte bind(SceneStats stats){

		stats.sumDamageDuration (getDuration ());

		return basicGreaterStatsOperation (1.3f, ref DefaultCoeficientStats.damage, ref stats.D_damage);
	}
}
