/*
 * Adds 25 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score25Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 25;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
