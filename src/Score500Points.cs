/*
 * Adds 500 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score500Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 500;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
