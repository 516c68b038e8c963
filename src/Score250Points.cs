/*
 * Adds 250 to the score, calls incScoreMedals and reports the item as applied.
 */
using UnityEngine;

public class Score250Points : ItemSceneBase {
		
	public override sbyte bind(SceneStats stats){
		stats.score += 250;
		stats.incScoreMedals ();
		return ItemSceneBase.OK_APPLY;
	}
}
