/*
 * Checks one achievement tier against a goal of 50 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier III: objects found by rummaging reaches 50.
	public class AchievementExplorer_III_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 1600 gold and 2000 score.
		/// </summary>
		public AchievementExplorer_III_Validator()
		{
			rewardGold = 1600f;
			rewardScore = 2000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " III";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 50 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 50 minus the items found so far, so 12 items gives 38; past the
			// goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(50 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 75 items gives 1.5.
			return (float)profile.countItemsFound / 50f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 50;
		}
	}
}
