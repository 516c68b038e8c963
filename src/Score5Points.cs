/*
 * Adds 5 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score5Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 5;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}

}
