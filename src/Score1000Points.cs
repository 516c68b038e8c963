/*
 * Adds 1000 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score1000Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 1000;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
