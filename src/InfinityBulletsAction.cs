/*
 * Grants infinite bullets for 30 duration units: bind adds that length to the infinity-bullets
 * timer and returns the shared bool operation's result for the infinityBullets flag.
 */
using UnityEngine;

public class InfinityBulletsAction : ItemSceneBase, BasicListener{

	public override void initialize(){
		setDuration (30);
	}

	public override sbyte bind(SceneStats stats){
		stats.sumInfinityBulletsDuration (getDuration ());

		return basicBoolStatsOperation (ref DefaultCoeficientStats.infinityBullets, ref stats.infinityBullets);

	}

	public override void beforeRunning(){
		// Stops the scene controller's item-duration UI update and opens the power panel with this
		// object passed as the listener, whose notify brings up the infinite-bullets display.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Infinity_Bullets,
												TRANSLATABLE_TERMS.Infinity_Bullets_Description,
		                                        this);
		// Sets the flag on the scene controller's own stats object, apart from the stats reference
		// that bind was given.
		SceneController.instance.stats.infinityBullets = true;
	}
	
	public void notify(){
		StatsBarHandler.instance.showInfinityBullets ();
	}
	
	public void notify(string message){
		
	}
}
