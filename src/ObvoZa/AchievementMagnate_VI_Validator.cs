/*
 * Decides and reports the tier VI gold achievement from getAccumulatedGold alone. Each method
 * reads the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Magnate tier VI: the lifetime gold (spending does not lower it) reaches 2500000.
	public class AchievementMagnate_VI_Validator : AchievementValidateBase
	{
		public AchievementMagnate_VI_Validator()
		{
			rewardGold = 6000f;
			rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Magnate) + " VI";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Get);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Gold);
			return term + " 2500000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Gold);
			// The subtraction is done in long and clamped at 0 before the int cast, so a profile
			// past the goal reads 0, and 2000000 gold reads 500000.
			long missing = 2500000L - profile.getAccumulatedGold();
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue((int) (missing < 0 ? 0 : missing)) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: 5000000 gold gives 2, and 1250000 gives 0.5.
			return (float)profile.getAccumulatedGold() / 2500000f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.getAccumulatedGold() >= 2500000L;
		}
	}
}
