/*
 * Checks one achievement tier against a goal of 5000 coins. The constructor fixes the reward, and
 * the three text methods join translated terms with the number. The progress and pass methods read
 * only profile.countGoldCoins and ignore the scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Coin Collector tier VI: coins collected reaches 5000.
	public class AchievementCoinCollector_VI_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 6000 gold and 7200 score.
		/// </summary>
		public AchievementCoinCollector_VI_Validator()
		{
			rewardGold = 6000f;
			rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " VI";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 5000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// Remaining count is 5000 minus the coins so far, so 1200 coins gives 3800; past the
			// goal the value passed turns negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(5000 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Not clamped to 1, so 7500 coins gives 1.5.
			return (float)profile.countGoldCoins / 5000f;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countGoldCoins >= 5000;
		}
	}
}
