/*
 * Checks one achievement tier against a goal of 300 coins. The constructor fixes the reward, and
 * the three text methods join translated terms with the number. The progress and pass methods read
 * only profile.countGoldCoins and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Coin Collector tier III: coins collected reaches 300.
	public class AchievementCoinCollector_III_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 1600 gold and 2000 score.
		/// </summary>
		public AchievementCoinCollector_III_Validator()
		{
			rewardGold = 1600f;
			rewardScore = 2000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " III";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 300 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// Remaining count is 300 minus the coins so far, so 120 coins gives 180; past the goal
			// the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(300 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 450 coins gives 1.5.
			return (float)profile.countGoldCoins / 300f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countGoldCoins >= 300;
		}
	}
}
