using UnityEngine;

namespace ObvoZa
{
	// Professional Killer tier I: kills per death (getKD) of at least 5.
	public class AchievementProfessionalKiller_I_Validator : AchievementValidateBase
	{
		public AchievementProfessionalKiller_I_Validator()
		{
			rewardGold = 700f;
			rewardScore = 900f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Professional_Killer) + " I";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			return term + " 5 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.KD);
			// The int goal minus the float KD gives a float, shown unrounded and not clamped; a KD
			// of 3.5 reads 1.5.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(5 - profile.getKD()) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: a KD of 1 gives 0.2, and a KD of 10 gives 2.
			return profile.getKD() / 5f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// A KD of exactly 5 counts as met.
			return profile.getKD() >= 5f;
		}
	}
}
