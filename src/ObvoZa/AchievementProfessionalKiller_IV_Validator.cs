/*
 * Decides and reports the tier IV kills-per-death achievement from getKD alone. Each method reads
 * the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Professional Killer tier IV: kills per death (getKD) of at least 100.
	public class AchievementProfessionalKiller_IV_Validator : AchievementValidateBase
	{
		public AchievementProfessionalKiller_IV_Validator()
		{
			rewardGold = 2500f;
			rewardScore = 3000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Professional_Killer) + " IV";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			return term + " 100 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			// The int goal minus the float KD gives a float, shown unrounded and not clamped; a KD
			// of 80.5 reads 19.5.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(100 - profile.getKD()) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: a KD of 25 gives 0.25, and a KD of 200 gives 2.
			return profile.getKD() / 100f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// A KD of exactly 100 counts as met.
			return profile.getKD() >= 100f;
		}
	}
}
