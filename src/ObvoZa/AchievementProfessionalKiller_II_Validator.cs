/*
 * Decides and reports the tier II kills-per-death achievement from getKD alone. Each method reads
 * the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Professional Killer tier II: kills per death (getKD) of at least 15.
	public class AchievementProfessionalKiller_II_Validator : AchievementValidateBase
	{
		public AchievementProfessionalKiller_II_Validator()
		{
			rewardGold = 1000f;
			rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Professional_Killer) + " II";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			return term + " 15 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			// The int goal minus the float KD gives a float, shown unrounded and not clamped; a KD
			// of 12.5 reads 2.5.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(15 - profile.getKD()) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: a KD of 3 gives 0.2, and a KD of 30 gives 2.
			return profile.getKD() / 15f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// A KD of exactly 15 counts as met.
			return profile.getKD() >= 15f;
		}
	}
}
