/*
 * Adds 50 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score50Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 50;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
