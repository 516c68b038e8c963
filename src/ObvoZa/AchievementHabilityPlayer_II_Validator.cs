/*
 * Checks a two-part achievement tier: the profile needs 200 kills and a getBulletsPerZombies
 * figure of 8 or less. The constructor fixes the reward, and the text methods join translated
 * terms with both numbers. The missing text reports one part at a time, and the progress value
 * multiplies a kill share by an aim share. Every check reads the profile alone and ignores the
 * scene stats and the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Skilled Player tier II: at most 8 bullets per zombie, over at least 200 kills (with no kills the figure is 0 and proves nothing).
	public class AchievementHabilityPlayer_II_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 1000 gold and 1300 score.
		/// </summary>
		public AchievementHabilityPlayer_II_Validator()
		{
			rewardGold = 1000f;
			rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Hability_Player) + " II";
		}

		public override string getRequirements()
		{
			string kill = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			return kill + " 200 " + zombies + ", " + term + " 8 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			// Kills are reported first, so the aim gap shows only once 200 kills are reached; 120
			// kills gives 80 zombies missing.
			if (profile.countDeadZoobies < 200)
			{
				string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
				return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(200 - profile.countDeadZoobies) + " " + zombies;
			}
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			// Surplus over the aim goal, not rounded: a figure of 10 gives 2, and at 8 or below it
			// is zero or negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(profile.getBulletsPerZombies() - 8f) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Share of the kills done times how close the aim is to the goal (1 once it is met).
			float killsPart = Mathf.Min((float)profile.countDeadZoobies / 200f, 1f);
			float bpz = profile.getBulletsPerZombies();
			// Worked case: 100 kills and 10 bullets per zombie give 0.5 × 0.8 = 0.4.
			float aimPart = bpz <= 8f ? 1f : 8f / bpz;
			return killsPart * aimPart;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// Both limits are inclusive, so exactly 200 kills at exactly 8.0 passes.
			return profile.countDeadZoobies >= 200 && profile.getBulletsPerZombies() <= 8f;
		}
	}
}
