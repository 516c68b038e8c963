/*
 * Holds one play session's running numbers: life, score, gold, event counters, and two parallel
 * sets of coefficients and durations prefixed D_ and P_, together with on/off buff flags. Gameplay
 * code raises counters through the inc and add methods, extends effect timers through the sum
 * methods, and reads combined coefficients through the getEffective methods. Some methods reach
 * into scene singletons: incDeadZoombies queues a gold and score reward and updates the stats bar,
 * and setLife and setIDead refresh or notify SceneController. Those calls need
 * SceneController.instance and StatsBarHandler.instance to exist. resetCoeficients returns
 * coefficients and flags to DefaultCoeficientStats values, with slowMotion set to false, and
 * zeroes every duration.
 */
using UnityEngine;

public class SceneStats
{
	public float life;

	public float score;

	public float gold;

	/// <summary>
	/// D_ coefficients. Each getEffective method combines one with the P_ value of the same kind.
	/// </summary>
	public float D_goldCoeficient;

	public float D_scoreCoeficient;

	public float D_lifeRegeneration;

	public float D_damage;

	public float D_defense;

	public float D_velocity;

	public float D_barrierReconstructionVelocity;

	/// <summary>
	/// P_ coefficients, the second set combined with the D_ values above.
	/// </summary>
	public float P_goldCoeficient;

	public float P_scoreCoeficient;

	public float P_lifeRegeneration;

	public float P_damage;

	public float P_defense;

	public float P_velocity;

	public float P_barrierReconstructionVelocity;

	/// <summary>
	/// Buff flags. resetCoeficients sets slowMotion to false and takes the rest from
	/// DefaultCoeficientStats.
	/// </summary>
	public bool slowMotion;

	public bool infinityBullets;

	public bool superGunPotentiator;

	public bool hiperGunPotentiator;

	public bool damageImmune;

	public bool structuralEngineering;

	/// <summary>
	/// Session counters, each raised by one by its inc method.
	/// </summary>
	public int countDeadZoobies;

	public int countScoreMedals;

	public int countGoldCoins;

	/// <summary>
	/// setIDead sets this to 1 rather than incrementing it, so it acts as a died flag.
	/// </summary>
	public int countIDead;

	public int countItemsFound;

	public float amountLifeRecovery;

	public float timePlayed;

	public int countBulletsFired;

	public float amountRecoveryLifeBarrier;

	/// <summary>
	/// Effect durations. Each one is raised by its matching sum method and zeroed by
	/// resetCoeficients, and only the non-P ones have getters.
	/// </summary>
	public float goldDuration;

	public float gold_P_duration;

	public float scoreDuration;

	public float score_P_duration;

	public float lifeRegenerationDuration;

	public float life_P_duration;

	public float damageDuration;

	public float damage_P_duration;

	public float defesenDuration;

	public float defense_P_duration;

	public float velocityDuration;

	public float velocity_P_duration;

	public float barrierReconstructionDuration;

	public float barrier_P_duration;

	public float infinityBulletsDuration;

	public float infinityBullets_P_duration;

	/// <summary>
	/// This constructor copies the session totals but does not call resetCoeficients. All
	/// coefficients, flags and durations therefore start at the C# defaults of 0 and false until
	/// something resets them.
	/// </summary>
	public SceneStats(float life, float score, float gold, int countDeadZoobies, int countScoreMedals, int countGoldCoins, int countIDead, int countItemsFound, float amountLifeRecovery, float timePlayed, int countBulletsFired, float amountRecoveryLifeBarrier)
	{
		this.life = life;
		this.score = score;
		this.gold = gold;
		this.countDeadZoobies = countDeadZoobies;
		this.countScoreMedals = countScoreMedals;
		this.countGoldCoins = countGoldCoins;
		this.countIDead = countIDead;
		this.countItemsFound = countItemsFound;
		this.amountLifeRecovery = amountLifeRecovery;
		this.timePlayed = timePlayed;
		this.countBulletsFired = countBulletsFired;
		this.amountRecoveryLifeBarrier = amountRecoveryLifeBarrier;
	}

	/// <summary>
	/// Copies only the totals and counters from another instance. It then resets coefficients,
	/// flags and durations instead of copying them, so buffs active in the source do not carry
	/// over.
	/// </summary>
	public SceneStats(SceneStats from)
	{
		this.life = from.life;
		this.score = from.score;
		this.gold = from.gold;
		this.countDeadZoobies = from.countDeadZoobies;
		this.countScoreMedals = from.countScoreMedals;
		this.countGoldCoins = from.countGoldCoins;
		this.countIDead = from.countIDead;
		this.countItemsFound = from.countItemsFound;
		this.amountLifeRecovery = from.amountLifeRecovery;
		this.timePlayed = from.timePlayed;
		this.countBulletsFired = from.countBulletsFired;
		this.amountRecoveryLifeBarrier = from.amountRecoveryLifeBarrier;
		this.resetCoeficients();
	}

	/// <summary>
	/// Sets life alone, without going through setLife, so no scene refresh happens. Every other
	/// field keeps its default of 0 or false.
	/// </summary>
	public SceneStats(float life)
	{
		this.life = life;
	}

	public void resetCoeficients()
	{
		this.D_goldCoeficient = (float)DefaultCoeficientStats.gold;
		this.D_scoreCoeficient = (float)DefaultCoeficientStats.score;
		this.D_lifeRegeneration = (float)DefaultCoeficientStats.life;
		this.D_damage = (float)DefaultCoeficientStats.damage;
		this.D_defense = (float)DefaultCoeficientStats.defense;
		this.D_velocity = (float)DefaultCoeficientStats.velocity;
		this.D_barrierReconstructionVelocity = (float)DefaultCoeficientStats.barrierReconstructionVelocity;
		this.P_goldCoeficient = (float)DefaultCoeficientStats.gold;
		this.P_scoreCoeficient = (float)DefaultCoeficientStats.score;
		this.P_lifeRegeneration = (float)DefaultCoeficientStats.life;
		this.P_damage = (float)DefaultCoeficientStats.damage;
		this.P_defense = (float)DefaultCoeficientStats.defense;
		this.P_velocity = (float)DefaultCoeficientStats.velocity;
		this.P_barrierReconstructionVelocity = (float)DefaultCoeficientStats.barrierReconstructionVelocity;
		this.slowMotion = false;
		this.infinityBullets = DefaultCoeficientStats.infinityBullets;
		this.superGunPotentiator = DefaultCoeficientStats.superGunPotentiator;
		this.hiperGunPotentiator = DefaultCoeficientStats.hiperGunPotentiator;
		this.damageImmune = DefaultCoeficientStats.damageImmune;
		this.structuralEngineering = DefaultCoeficientStats.structuralEngineering;
		this.goldDuration = 0f;
		this.gold_P_duration = 0f;
		this.scoreDuration = 0f;
		this.score_P_duration = 0f;
		this.lifeRegenerationDuration = 0f;
		this.life_P_duration = 0f;
		this.damageDuration = 0f;
		this.damage_P_duration = 0f;
		this.defesenDuration = 0f;
		this.defense_P_duration = 0f;
		this.velocityDuration = 0f;
		this.velocity_P_duration = 0f;
		this.barrierReconstructionDuration = 0f;
		this.barrier_P_duration = 0f;
		this.infinityBulletsDuration = 0f;
		this.infinityBullets_P_duration = 0f;
	}

	public float getEffectiveCoeficientVelocity()
	{
		// D_ and P_ combine additively around 1. With D_velocity 1.2 and P_velocity 1.1 the result
		// is 1.2 + 1.1 - 1 = 1.3, so bonuses of 20% and 10% add up to 30%.
		return this.D_velocity + this.P_velocity - 1f;
	}

	public float getEffectiveCoeficientDamage()
	{
		// Same additive rule as velocity: 1.5 and 1.0 give 1.5.
		return this.D_damage + this.P_damage - 1f;
	}

	public float getEffectiveCoeficientVelocityBarrierReconstruction()
	{
		// Same additive rule, applied to the barrier reconstruction coefficients.
		return this.D_barrierReconstructionVelocity + this.P_barrierReconstructionVelocity - 1f;
	}

	public float getEffectiveCoeficientDefense()
	{
		// Unlike the other effective coefficients, defense multiplies: the same 1.2 and 1.1 give
		// 1.32.
		return this.D_defense * this.P_defense;
	}

	public bool isSlowMotion()
	{
		return this.slowMotion;
	}

	public bool hasInfinityBullets()
	{
		return this.infinityBullets;
	}

	public bool hasSuperGunPotentiator()
	{
		return this.superGunPotentiator;
	}

	public bool hasHiperGunPotentiator()
	{
		return this.hiperGunPotentiator;
	}

	public bool hasDamageImmune()
	{
		return this.damageImmune;
	}

	public bool hasStructuralEngineering()
	{
		return this.structuralEngineering;
	}

	public void incDeadZoombies(ZumbiController z)
	{
		// The reward action is queued with the killed zombie's own gold and score values before
		// the counter rises. The stats bar then shows an increment of 1 killed zombie.
		SceneController.addItem(new AmountGoldScoreAction(z.goldReward, z.scoreReward));
		this.countDeadZoobies++;
		StatsBarHandler.instance.showStatsText(StatsBarHandler.instance.statsKilledZombiesTransform, 1, StatsType.KILLED_ZOMBIES);
	}

	public void incScoreMedals()
	{
		this.countScoreMedals++;
	}

	public void incGoldCoins()
	{
		this.countGoldCoins++;
	}

	public void incItemsFound()
	{
		this.countItemsFound++;
	}

	public void incBulletsFired()
	{
		this.countBulletsFired++;
	}

	public void addAmountLifeBarrierRecovery(float a)
	{
		this.amountRecoveryLifeBarrier += a;
	}

	public void addAmountLifeRecovery(float a)
	{
		this.amountLifeRecovery += a;
	}

	public void addTimePlayed(float timePlayed)
	{
		this.timePlayed += timePlayed;
	}

	public int getIDead()
	{
		return this.countIDead;
	}

	public void setIDead()
	{
		// Order of steps: the died flag is set first, setLife(0) then refreshes the scene stats,
		// and only after that is the death message shown.
		this.countIDead = 1;
		this.setLife(0f);
		SceneController.instance.showMessageDied();
	}

	/// <summary>
	/// The duration adders accept any float, including negative ones, and apply no upper limit. The
	/// other sum methods below work the same way.
	/// </summary>
	public void sumGoldDuration(float a)
	{
		this.goldDuration += a;
	}

	public void sumGold_P_Duration(float a)
	{
		this.gold_P_duration += a;
	}

	public void sumScoreDuration(float a)
	{
		this.scoreDuration += a;
	}

	public void sumScore_P_Duration(float a)
	{
		this.score_P_duration += a;
	}

	public void sumLifeRegenerationDuration(float a)
	{
		this.lifeRegenerationDuration += a;
	}

	public void sumLife_P_RegenerationDuration(float a)
	{
		this.life_P_duration += a;
	}

	public void sumDamageDuration(float a)
	{
		this.damageDuration += a;
	}

	public void sumDamage_P_Duration(float a)
	{
		this.damage_P_duration += a;
	}

	public void sumDefesenDuration(float a)
	{
		this.defesenDuration += a;
	}

	public void sumDefense_P_Duration(float a)
	{
		this.defense_P_duration += a;
	}

	public void sumVelocityDuration(float a)
	{
		this.velocityDuration += a;
	}

	public void sumVelocity_P_Duration(float a)
	{
		this.velocity_P_duration += a;
	}

	public void sumBarrierReconstructionDuration(float a)
	{
		this.barrierReconstructionDuration += a;
	}

	public void sumBarrier_P_ReconstructionDuration(float a)
	{
		this.barrier_P_duration += a;
	}

	public void sumInfinityBulletsDuration(float a)
	{
		this.infinityBulletsDuration += a;
	}

	public void sumInfinity_P_BulletsDuration(float a)
	{
		this.infinityBullets_P_duration += a;
	}

	/// <summary>
	/// Getters exist only for the eight non-P durations.
	/// </summary>
	public float getScoreDuration()
	{
		return this.scoreDuration;
	}

	public float getGoldDuration()
	{
		return this.goldDuration;
	}

	public float getVelocityDuration()
	{
		return this.velocityDuration;
	}

	public float getLifeDuration()
	{
		return this.lifeRegenerationDuration;
	}

	public float getBulletsDuration()
	{
		return this.infinityBulletsDuration;
	}

	public float getDamageDuration()
	{
		return this.damageDuration;
	}

	public float getDefenseDuration()
	{
		return this.defesenDuration;
	}

	public float getBarrierDuration()
	{
		return this.barrierReconstructionDuration;
	}

	public void setLife(float life)
	{
		// Setting life through this method always refreshes the scene display. The constructors
		// write the field directly and do not trigger that refresh.
		this.life = life;
		SceneController.instance.updateSceneGameStats();
	}

	public float getLife()
	{
		return this.life;
	}

	public string durationToString()
	{
		// Builds a debug string of the eight non-P durations in "(name=value)" form; the P
		// durations are not included.
		string text = string.Concat(new object[]
		{
			"(damageDuration=",
			this.damageDuration,
			")(defesenDuration=",
			this.defesenDuration,
			")(goldDuration=",
			this.goldDuration,
			")(scoreDuration=",
			this.scoreDuration,
			")(velocityDuration=",
			this.velocityDuration,
			")(barrierReconstructionDuration=",
			this.barrierReconstructionDuration,
			")(infinityBulletsDuration=",
			this.infinityBulletsDuration,
			")(lifeRegenerationDuration=",
			this.lifeRegenerationDuration,
			")"
		});
		return text;
	}

	public string toString()
	{
		// Builds a debug dump of totals, counters, flags and both coefficient sets. timePlayed and
		// all durations are left out.
		string text = string.Concat(new object[]
		{
			"(score=",
			this.score,
			")(gold=",
			this.gold,
			")(life=",
			this.life,
			")(countDeadZoobies=",
			this.countDeadZoobies,
			")(countScoreMedals=",
			this.countScoreMedals,
			")(countGoldCoins=",
			this.countGoldCoins,
			")(countIDead=",
			this.countIDead,
			")(countItemsFound=",
			this.countItemsFound,
			")(amountLifeRecovery=",
			this.amountLifeRecovery,
			")(countBulletsFired=",
			this.countBulletsFired,
			")(amountRecoveryLifeBarrier=",
			this.amountRecoveryLifeBarrier,
			")-(slowMotion=",
			this.slowMotion,
			")(infinityBullets=",
			this.infinityBullets,
			")(superGunPotentiator=",
			this.superGunPotentiator,
			")(hiperGunPotentiator=",
			this.hiperGunPotentiator,
			")(damageImmune=",
			this.damageImmune,
			")(structuralEngineering=",
			this.structuralEngineering,
			")(P_goldCoeficient=",
			this.P_goldCoeficient,
			")(P_scoreCoeficient=",
			this.P_scoreCoeficient,
			")(P_lifeRegeneration=",
			this.P_lifeRegeneration,
			")(P_damage=",
			this.P_damage,
			")(P_defense=",
			this.P_defense,
			")(P_velocity=",
			this.P_velocity,
			")(P_barrierReconstructionVelocity=",
			this.P_barrierReconstructionVelocity,
			")(D_goldCoeficient=",
			this.D_goldCoeficient,
			")(D_scoreCoeficient=",
			this.D_scoreCoeficient,
			")(D_lifeRegeneration=",
			this.D_lifeRegeneration,
			")(D_damage=",
			this.D_damage,
			")(D_defense=",
			this.D_defense,
			")(D_velocity=",
			this.D_velocity,
			")(D_barrierReconstructionVelocity=",
			this.D_barrierReconstructionVelocity,
			")"
		});
		return text;
	}
}
