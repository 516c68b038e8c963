/*
 * Checks one achievement tier against a goal of 5 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier I: objects found by rummaging reaches 5.
	public class AchievementExplorer_I_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 700 gold and 900 score.
		/// </summary>
		public AchievementExplorer_I_Validator()
		{
			rewardGold = 700f;
			rewardScore = 900f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " I";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 5 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 5 minus the items found so far, so 2 items gives 3; past the goal
			// the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(5 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 10 items gives 2.0.
			return (float)profile.countItemsFound / 5f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 5;
		}
	}
}
