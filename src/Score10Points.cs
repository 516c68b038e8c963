/*
 * Adds 10 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score10Points : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		stats.score += 10;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
