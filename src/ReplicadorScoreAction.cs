/*
 * A score power-up 420 duration units long: bind adds that length to the score timer and returns
 * the shared greater-stats operation's result for factor 2 on D_scoreCoeficient.
 */
using UnityEngine;

public class ReplicadorScoreAction : ItemSceneBase {

	public override void initialize(){
		setDuration (420);
	}
	
	public override sbyte bind(SceneStats stats){
		stats.sumScoreDuration (getDuration ());

		return basicGreaterStatsOperation (2, ref DefaultCoeficientStats.score, ref stats.D_scoreCoeficient);
	}
}
