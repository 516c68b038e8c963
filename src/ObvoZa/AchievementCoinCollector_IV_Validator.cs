/*
 * Checks one achievement tier against a goal of 750 coins. The constructor fixes the reward, and
 * the three text methods join translated terms with the number. The progress and pass methods read
 * only profile.countGoldCoins and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Coin Collector tier IV: coins collected reaches 750.
	public class AchievementCoinCollector_IV_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 2500 gold and 3000 score.
		/// </summary>
		public AchievementCoinCollector_IV_Validator()
		{
			rewardGold = 2500f;
			rewardScore = 3000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " IV";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 750 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// Remaining count is 750 minus the coins so far, so 300 coins gives 450; past the goal
			// the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(750 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 1500 coins gives 2.0.
			return (float)profile.countGoldCoins / 750f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countGoldCoins >= 750;
		}
	}
}
