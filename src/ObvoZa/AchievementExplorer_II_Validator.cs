/*
 * Checks one achievement tier against a goal of 20 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier II: objects found by rummaging reaches 20.
	public class AchievementExplorer_II_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 1000 gold and 1300 score.
		/// </summary>
		public AchievementExplorer_II_Validator()
		{
			rewardGold = 1000f;
			rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " II";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 20 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 20 minus the items found so far, so 8 items gives 12; past the
			// goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(20 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 30 items gives 1.5.
			return (float)profile.countItemsFound / 20f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 20;
		}
	}
}
