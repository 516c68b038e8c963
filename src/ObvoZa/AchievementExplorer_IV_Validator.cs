/*
 * Checks one achievement tier against a goal of 120 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier IV: objects found by rummaging reaches 120.
	public class AchievementExplorer_IV_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 2500 gold and 3000 score.
		/// </summary>
		public AchievementExplorer_IV_Validator()
		{
			rewardGold = 2500f;
			rewardScore = 3000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " IV";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 120 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 120 minus the items found so far, so 45 items gives 75; past the
			// goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(120 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 180 items gives 1.5.
			return (float)profile.countItemsFound / 120f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 120;
		}
	}
}
