/*
 * Decides and reports the tier VI kills-per-death achievement from getKD alone. Each method reads
 * the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Professional Killer tier VI: kills per death (getKD) of at least 500.
	public class AchievementProfessionalKiller_VI_Validator : AchievementValidateBase
	{
		public AchievementProfessionalKiller_VI_Validator()
		{
			rewardGold = 6000f;
			rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Professional_Killer) + " VI";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			return term + " 500 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			// The int goal minus the float KD gives a float, shown unrounded and not clamped; a KD
			// of 420.5 reads 79.5.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(500 - profile.getKD()) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: a KD of 125 gives 0.25, and a KD of 1000 gives 2.
			return profile.getKD() / 500f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// A KD of exactly 500 counts as met.
			return profile.getKD() >= 500f;
		}
	}
}
