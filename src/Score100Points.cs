/*
 * Adds 100 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score100Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 100;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}

}
