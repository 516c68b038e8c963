/*
 * Decides and reports the tier VI skill achievement from two profile figures: the dead-zombie
 * count and getBulletsPerZombies. The constructor fixes the rewards. getRequirements and
 * getMissingRequirements build translated text, getPercentageAchievement gives progress, and
 * doValidate gives the final yes or no. Each method reads the profile afresh, and the class keeps
 * no state of its own.
 */
using UnityEngine;

namespace ObvoZa
{
	// Skilled Player tier VI: at most 3 bullets per zombie, over at least 10000 kills (with no kills the figure is 0 and proves nothing).
	public class AchievementHabilityPlayer_VI_Validator : AchievementValidateBase
	{
		public AchievementHabilityPlayer_VI_Validator()
		{
			rewardGold = 6000f;
			rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Hability_Player) + " VI";
		}

		public override string getRequirements()
		{
			string kill = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Has_An);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			return kill + " 10000 " + zombies + ", " + term + " 3 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			// Kills are checked first, so until 10000 the text counts only the zombies left (7500
			// kills reads 2500), and the aim is named only after that.
			if (profile.countDeadZoobies < 10000)
			{
				string zombies = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
				return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(10000 - profile.countDeadZoobies) + " " + zombies;
			}
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.BZ_Config);
			// Shows, unrounded, how far bullets per zombie sits above 3; 3.4 reads 0.4.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValueNoRound(profile.getBulletsPerZombies() - 3f) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Share of the kills done times how close the aim is to the goal (1 once it is met).
			float killsPart = Mathf.Min((float)profile.countDeadZoobies / 10000f, 1f);
			float bpz = profile.getBulletsPerZombies();
			// Both parts are at most 1, so the product is too: 5000 kills at 6 bullets each gives
			// 0.5 times 0.5, or 0.25.
			float aimPart = bpz <= 3f ? 1f : 3f / bpz;
			return killsPart * aimPart;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			return profile.countDeadZoobies >= 10000 && profile.getBulletsPerZombies() <= 3f;
		}
	}
}
