/*
 * Decides and reports the tier V kills-per-death achievement from getKD alone. Each method reads
 * the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Professional Killer tier V: kills per death (getKD) of at least 250.
	public class AchievementProfessionalKiller_V_Validator : AchievementValidateBase
	{
		public AchievementProfessionalKiller_V_Validator()
		{
			rewardGold = 4200f;
			rewardScore = 4600f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Professional_Killer) + " V";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			return term + " 250 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			// The int goal minus the float KD gives a float, shown unrounded and not clamped; a KD
			// of 200.5 reads 49.5.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(250 - profile.getKD()) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: a KD of 62.5 gives 0.25, and a KD of 500 gives 2.
			return profile.getKD() / 250f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// A KD of exactly 250 counts as met.
			return profile.getKD() >= 250f;
		}
	}
}
