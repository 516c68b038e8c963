/*
 * Checks one achievement tier against a goal of 100 coins. The constructor fixes the reward, and
 * the three text methods join translated terms with the number. The progress and pass methods read
 * only profile.countGoldCoins and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Coin Collector tier II: coins collected reaches 100.
	public class AchievementCoinCollector_II_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 1000 gold and 1300 score.
		/// </summary>
		public AchievementCoinCollector_II_Validator()
		{
			rewardGold = 1000f;
			rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " II";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 100 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// Remaining count is 100 minus the coins so far, so 40 coins gives 60; past the goal
			// the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(100 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 150 coins gives 1.5.
			return (float)profile.countGoldCoins / 100f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countGoldCoins >= 100;
		}
	}
}
