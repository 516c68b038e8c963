/*
 * Decides and reports the tier II gold achievement from getAccumulatedGold alone. Each method
 * reads the profile afresh, and the class keeps no state beyond the rewards its constructor sets.
 */
using UnityEngine;

namespace ObvoZa
{
	// Magnate tier II: the lifetime gold (spending does not lower it) reaches 50000.
	public class AchievementMagnate_II_Validator : AchievementValidateBase
	{
		public AchievementMagnate_II_Validator()
		{
			rewardGold = 1000f;
			rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Magnate) + " II";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Get);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Gold);
			return term + " 50000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Gold);
			// The subtraction is done in long and clamped at 0 before the int cast, so a profile
			// past the goal reads 0, and 40000 gold reads 10000.
			long missing = 50000L - profile.getAccumulatedGold();
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue((int) (missing < 0 ? 0 : missing)) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// This is not capped at 1: 100000 gold gives 2, and 25000 gives 0.5.
			return (float)profile.getAccumulatedGold() / 50000f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.getAccumulatedGold() >= 50000L;
		}
	}
}
