/*
 * Item effects that a scene applies to SceneStats through bind, each returning one of the
 * ItemSceneBase status codes. Timed effects set their length in initialize, add it to a duration
 * total on the stats, then try to replace a coefficient through basicGreaterStatsOperation or
 * basicLessStatsOperation, which only write when the coefficient still holds its
 * DefaultCoeficientStats value. Instant effects change gold, score, life or counters directly. Two
 * effects also pass themselves to StatsBarHandler in beforeRunning and implement notify to show
 * their own stats panel.
 */
using UnityEngine;

// AUTOMATIC REPAIR BARRIER ===========================================================================================================================

public class AutomaticRepairBarrierAction : ItemSceneBase {
	/// <summary>
	/// There is no initialize override, so the base one leaves the duration at 0. bind only sets
	/// the static countRecoveryTotalLife to 6 and always reports OK_APPLY.
	/// </summary>
	public override sbyte bind (SceneStats stats) {
		BarrierController.countRecoveryTotalLife = 6;
		return OK_APPLY;
	}
}

//==========================================================================================
public class FirstBuilderAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(600);
	}
	
	public override sbyte bind (SceneStats stats) {
		// The duration is added before the coefficient check, so it is summed even when the call
		// returns SMALLER_DO_NOTHING or BIGGER_RE_INDEX.
		stats.sumBarrierReconstructionDuration(getDuration());
		// With the default of 1 the coefficient becomes 2 and OK_APPLY comes back. If it already
		// holds 1.5, then 2 > 1.5 gives BIGGER_RE_INDEX and the held value is left as it is.
		return basicGreaterStatsOperation(2, ref DefaultCoeficientStats.barrierReconstructionVelocity, ref stats.D_barrierReconstructionVelocity);
	}
}

//==========================================================================================
public class StructuralEngineeringAction : ItemSceneBase, BasicListener {
	
	public override void initialize(){
		setDuration(30);
	}
	
	public override sbyte bind (SceneStats stats) {
		// Uses the P_ duration and coefficient fields rather than the D_ pair used by
		// FirstBuilderAction, so the two effects are kept in separate fields.
		stats.sumBarrier_P_ReconstructionDuration(getDuration());
		sbyte ret = basicGreaterStatsOperation(3.5f, ref DefaultCoeficientStats.barrierReconstructionVelocity, ref stats.P_barrierReconstructionVelocity);

		// The flag is set only when the coefficient was actually written, not when a non-default
		// value already sits there.
		if (ret == OK_APPLY) {
			stats.structuralEngineering = true;
		}
		return ret;
	}
	
	public override void beforeRunning () {
		// Switches off updateUIStatsIncrementItemsDuration, then hands this object to
		// showPowerStats as the listener whose notify shows the structural engineering panel.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Structural_Engineering
		                                        , TRANSLATABLE_TERMS.Structural_Engineering_Description
		                                        , this);
	}
	
	public void notify (){
		StatsBarHandler.instance.showStructuralEngineering ();
	}
	
	public void notify (string message){
		
	}
}

//==========================================================================================
public class ColeteRobustoAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(420);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumDefesenDuration(getDuration());
		// Lower wins here. From the default 1 the defense coefficient becomes 0.6; if it already
		// differs, 0.6 returns BIGGER_RE_INDEX only when below the held value, such as a held 0.8.
		return basicLessStatsOperation(0.6f, ref DefaultCoeficientStats.defense, ref stats.D_defense);
	}
}

//==========================================================================================
public class ColeteSimplesAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(300);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumDefesenDuration(getDuration());
		// 0.8 is the highest D_defense value in this file, so when another item already holds 0.6
		// or 0.5, this one gets SMALLER_DO_NOTHING.
		return basicLessStatsOperation(0.8f, ref DefaultCoeficientStats.defense, ref stats.D_defense);
	}
}

//==========================================================================================
public class DamageImmuneAction : ItemSceneBase, BasicListener {
	
	public override void initialize(){
		setDuration(20);
	}
	
	public override sbyte bind (SceneStats stats) {
		// damageImmune is set before the check, so it turns on whatever the call returns.
		// P_defense drops from the default 1 to 0 only when it still holds that default.
		stats.damageImmune = true;
		stats.sumDefense_P_Duration(getDuration());
		return basicLessStatsOperation(0f, ref DefaultCoeficientStats.defense, ref stats.P_defense);
	}
	
	public override void beforeRunning () {
		// This is the same UI hand-off as StructuralEngineeringAction, with the immunity terms,
		// and notify showing the immunity panel.
		SceneController.instance.updateUIStatsIncrementItemsDuration = false;
		StatsBarHandler.instance.showPowerStats(TRANSLATABLE_TERMS.Immnune_To_Damage
		                                        , TRANSLATABLE_TERMS.Immnune_To_Damage_Description
		                                        , this);
	}
	
	public void notify (){
		StatsBarHandler.instance.showDamageImmune ();
	}
	
	public void notify (string message){
		
	}
}

//==========================================================================================
public class SlowMotionAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(10);
	}
	
	public override sbyte bind (SceneStats stats) {
		// Sets the flag and reports OK_APPLY; unlike the other timed items, it adds its 10-unit
		// duration to no total on the stats.
		stats.slowMotion = true;
		return OK_APPLY;
	}
}

//==========================================================================================
public class VacinaAntiZumbiAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(720);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumDefesenDuration(getDuration());
		// 0.50 is the lowest D_defense value in this file, so once held it beats any later 0.6 or
		// 0.8.
		return basicLessStatsOperation(0.50f, ref DefaultCoeficientStats.defense, ref stats.D_defense);
	}
}

//==========================================================================================
public class DefensiveRulesAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(1200);
	}
	
	/// <summary>
	/// These per-bind amounts grow after every bind, so each instance carries state from one call
	/// to the next.
	/// </summary>
	private float valueGoldPerSecond = 2f;
	private float valueScorePerSecond = 1f;
	private float coeficient = 0.0055f;
	
	public override sbyte bind (SceneStats stats) {
		
		// Adds the current amounts, then grows each one by coeficient. Gold goes 2, 2.011, 2.0221,
		// that is 2 × 1.0055^n on the n-th later call, and score follows the same curve starting
		// from 1.
		stats.gold = stats.gold + valueGoldPerSecond;
		stats.score = stats.score + valueScorePerSecond;
		
		valueGoldPerSecond = valueGoldPerSecond + (valueGoldPerSecond * coeficient);
		valueScorePerSecond = valueScorePerSecond + (valueScorePerSecond * coeficient);
		
		return OK_APPLY;
	}
}

//==========================================================================================
public class DoubleGoldAction : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		// Doubles whatever gold the stats hold (40 becomes 80) and returns the code named for
		// skipping coefficients and validations.
		stats.gold = stats.gold * 2;
		return OK_APPLY_WITHOUT_COEFICIENTS_AND_VALIDATIONS;
	}
}

//==========================================================================================
public class Gold1000Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		// This is a flat grant of 1000 gold plus one increment of the gold coin counter; the other
		// GoldNPoints classes differ only in the amount.
		stats.gold = stats.gold + 1000;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold100Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 100;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold10Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 10;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold250Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 250;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold25Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 25;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold500Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 500;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold50Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 50;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class Gold5Points : ItemSceneBase {
	public override sbyte bind (SceneStats stats) {
		stats.gold = stats.gold + 5;
		stats.incGoldCoins();
		return OK_APPLY;
	}
}

//==========================================================================================
public class GoldMachineAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(300);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumGoldDuration(getDuration());
		// The gold coefficient goes from the default 1 to 2, or the call reports whether 2 beats a
		// value already held.
		return basicGreaterStatsOperation(2, ref DefaultCoeficientStats.gold, ref stats.D_goldCoeficient);
	}
	
}

//==========================================================================================
public class AmountGoldScoreAction : ItemSceneBase {
	
	private float amountGold;
	private float amountScore;
	private bool useCoeficient;
	
	/// <summary>
	/// The two-argument form keeps coefficients on, so bind returns OK_APPLY; the three-argument
	/// form lets the caller choose the other code.
	/// </summary>
	public AmountGoldScoreAction (float amountGold, float amountScore) {
		this.amountGold = amountGold;
		this.amountScore = amountScore;
		this.useCoeficient = true;
	}
	
	public AmountGoldScoreAction (float amountGold, float amountScore, bool useCoeficient) {
		this.amountGold = amountGold;
		this.amountScore = amountScore;
		this.useCoeficient = useCoeficient;
	}
	
	public override sbyte bind (SceneStats stats) {
		// The fixed amounts are added every time bind runs; only the returned code depends on
		// useCoeficient.
		stats.gold = stats.gold + amountGold;
		stats.score = stats.score + amountScore;
		
		if (useCoeficient) {
			return OK_APPLY;
		} else {
			return OK_APPLY_WITHOUT_COEFICIENTS_AND_VALIDATIONS;
		}
	}
}

//LIFE RECOVER =========================================================================================
public class BolsaSangueGrandeAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(600);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumLifeRegenerationDuration(getDuration());
		// Life's default coefficient is 0, so the first bag sets D_lifeRegeneration from 0 to
		// 0.66. When life is 0 or less, nothing is set and DO_NOTHING returns, though the duration
		// was already added.
		return stats.life > 0 ? basicGreaterStatsOperation(0.66f, ref DefaultCoeficientStats.life, ref stats.D_lifeRegeneration) : DO_NOTHING;
	}
}

//==========================================================================================
public class BolsaSanguePequenaAction : ItemSceneBase {
	
	public override void initialize(){
		setDuration(180);
	}
	
	public override sbyte bind (SceneStats stats) {
		stats.sumLifeRegenerationDuration(getDuration());
		// Same path as the large bag with 0.33. If 0.66 is already held, 0.33 > 0.66 is false and
		// SMALLER_DO_NOTHING comes back.
		return stats.life > 0 ? basicGreaterStatsOperation(0.33f, ref DefaultCoeficientStats.life, ref stats.D_lifeRegeneration) : DO_NOTHING;
	}
}

//==========================================================================================
public class DesfibriladorAction : ItemSceneBase {
	
	public override sbyte bind (SceneStats stats) {
		
		// Runs only for a living character below maxLife. The gap is recorded as recovered life
		// before life is set to the maximum; with a max of 100 and life 37, it records 63.
		if ((stats.life < SceneController.maxLife) && stats.life > 0) {
			
			stats.addAmountLifeRecovery(SceneController.maxLife - stats.life);
			
			stats.life = SceneController.maxLife;
			return OK_APPLY;
		} else {
			return DO_NOTHING;
		}
	}
}

//==========================================================================================
public class KitRemedioAction : ItemSceneBase {
	
	public override sbyte bind (SceneStats stats) {
		
		// Heals at most 45. With a maxLife of 100, life 80 gains 20, while life 30 gains 45 and
		// ends at 75; the amount recorded always equals the amount added.
		if ((stats.life < SceneController.maxLife) && stats.life > 0) {
			float over = SceneController.maxLife - stats.life;
			over = over < 45 ? over : 45;
			stats.addAmountLifeRecovery(over);
			
			stats.life = stats.life + over;
			return OK_APPLY;
		} else {
			return DO_NOTHING;
		}
	}
}

//==========================================================================================

public class RemedioAction : ItemSceneBase {

	public override sbyte bind (SceneStats stats) {
		if ((stats.life < SceneController.maxLife) && stats.life > 0) {
			
			float over = SceneController.maxLife - stats.life;
			// Same rule as KitRemedioAction with a cap of 15. With a maxLife of 100, life 90 gains
			// 10 and life 50 gains 15.
			over = over < 15 ? over : 15;
			stats.addAmountLifeRecovery(over);
			
			stats.life = stats.life + over;
			return OK_APPLY;
		} else {
			return DO_NOTHING;
		}
	}
}

//==========================================================================================
public class RummageAction : ItemSceneBase {
	
	public override sbyte bind (SceneStats stats) {
		// Only counts a found item; gold, life and coefficients are untouched.
		stats.incItemsFound();
		return OK_APPLY_WITHOUT_COEFICIENTS_AND_VALIDATIONS;
	}
}
