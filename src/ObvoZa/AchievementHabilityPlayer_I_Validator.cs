/*
 * Checks a two-part achievement tier: the profile needs 50 kills and a getBulletsPerZombies figure
 * of 10 or less. The constructor fixes the reward, and the text methods join translated terms with
 * both numbers. The missing text reports one part at a time, and the progress value multiplies a
 * kill share by an aim share. Every check reads the profile alone and ignores the scene stats and
 * the container.
 */
using UnityEngine;

namespace ObvoZa
{
	// Skilled Player tier I: at most 10 bullets per zombie, over at least 50 kills (with no kills the figure is 0 and proves nothing).
	public class AchievementHabilityPlayer_I_Validator : AchievementValidateBase
	{
		/// <summary>
		/// Reward for reaching this tier: 700 gold and 900 score.
		/// </summary>
		public AchievementHabilityPlayer_I_Validator()
		{
			rewardGold = 700f;
			rewardScore = 900f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Hability_Player) + " I";
		}

		public override string getRequirements()
		{
			string kill = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			return kill + " 50 " + zombies + ", " + term + " 10 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			// Kills are reported first, so the aim gap shows only once 50 kills are reached; 30
			// kills gives 20 zombies missing.
			if (profile.countDeadZoobies < 50)
			{
				string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
				return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(50 - profile.countDeadZoobies) + " " + zombies;
			}
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			// Surplus over the aim goal, not rounded: a figure of 12.5 gives 2.5, and at 10 or
			// below it is zero or negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(profile.getBulletsPerZombies() - 10f) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Share of the kills done times how close the aim is to the goal (1 once it is met).
			float killsPart = Mathf.Min((float)profile.countDeadZoobies / 50f, 1f);
			float bpz = profile.getBulletsPerZombies();
			// Worked case: 25 kills and 12.5 bullets per zombie give 0.5 × 0.8 = 0.4.
			float aimPart = bpz <= 10f ? 1f : 10f / bpz;
			return killsPart * aimPart;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			// Both limits are inclusive, so exactly 50 kills at exactly 10.0 passes.
			return profile.countDeadZoobies >= 50 && profile.getBulletsPerZombies() <= 10f;
		}
	}
}
