/*
 * Checks one achievement tier against a goal of 700 found items. The constructor fixes the reward,
 * and the three text methods join translated terms with the number. The progress and pass methods
 * read only profile.countItemsFound and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Explorer tier VI: objects found by rummaging reaches 700.
	public class AchievementExplorer_VI_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 6000 gold and 7200 score.
		/// </summary>
		public AchievementExplorer_VI_Validator()
		{
			rewardGold = 6000f;
			rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Explorer) + " VI";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Find);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			return term + " 700 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Items);
			// Remaining count is 700 minus the items found so far, so 250 items gives 450; past
			// the goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(700 - profile.countItemsFound) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 1050 items gives 1.5.
			return (float)profile.countItemsFound / 700f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countItemsFound >= 700;
		}
	}
}
