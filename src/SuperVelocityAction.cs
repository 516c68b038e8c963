/*
 * A velocity power-up 240 duration units long: bind adds that length to the velocity timer and
 * returns the shared greater-stats operation's result for factor 1.6 on D_velocity.
 */
using UnityEngine;

public class SuperVelocityAction : ItemSceneBase {

	public override void initialize(){
		setDuration (240);
	}
	
	public override sbyte bind(SceneStats stats){

		stats.sumVelocityDuration (getDuration ());

		return basicGreaterStatsOperation (1.6f, ref DefaultCoeficientStats.velocity, ref stats.D_velocity);
	}
}
