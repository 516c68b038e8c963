/*
 * Checks one achievement tier against a goal of 300 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier V: objects found by rummaging reaches 300.
	public class AchievementExplorer_V_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 4200 gold and 4600 score.
		/// </summary>
		public AchievementExplorer_V_Validator()
		{
			rewardGold = 4200f;
			rewardScore = 4600f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " V";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 300 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 300 minus the items found so far, so 120 items gives 180; past
			// the goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(300 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 450 items gives 1.5.
			return (float)profile.countItemsFound / 300f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 300;
		}
	}
}
