/*
 * Checks one achievement tier against a goal of 2000 coins. The constructor fixes the reward, and
 * the three text methods join translated terms with the number. The progress and pass methods read
 * only profile.countGoldCoins and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Coin Collector tier V: coins collected reaches 2000.
	public class AchievementCoinCollector_V_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 4200 gold and 4600 score.
		/// </summary>
		public AchievementCoinCollector_V_Validator()
		{
			rewardGold = 4200f;
			rewardScore = 4600f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " V";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 2000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// Remaining count is 2000 minus the coins so far, so 500 coins gives 1500; past the
			// goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(2000 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 3000 coins gives 1.5.
			return (float)profile.countGoldCoins / 2000f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countGoldCoins >= 2000;
		}
	}
}
