using ObvoZa;
using ObvoZaPersist;

namespace ObvoZa
{
	/// <summary>
	/// Base contract for one achievement. Subclasses supply the check, the texts and the progress
	/// value, while the reward fields and the payout code live here, so every tier pays out the
	/// same way.
	/// </summary>
	public abstract class AchievementValidateBase
	{
		protected AchievementValidateBase()
		{
		}

		/// <summary>
		/// Returns true once the achievement's condition holds. The concrete validators in this
		/// file decide only from the profile; none of them reads the stats or container arguments,
		/// which exist to keep one shared signature.
		/// </summary>
		public abstract bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container);

		/// <summary>
		/// Localized statement of the goal, built from translated terms around a literal number.
		/// For tier II it is the Kill term, " 50 ", then the Zombies term.
		/// </summary>
		public abstract string getRequirements();

		/// <summary>
		/// Localized text of what is still needed. The concrete validators pass threshold minus
		/// current count to AchievementController.defaultTextValue, so the number handed over
		/// reaches zero or goes negative once the goal is met or passed.
		/// </summary>
		public abstract string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container);

		/// <summary>
		/// Pays the reward and informs the player. It does not call doValidate itself, so each call
		/// credits the reward again; callers must run it only once for each achievement that is
		/// earned.
		/// </summary>
		public void applyAchievement(GALRORAProfile.UserProfile profile, GameDialogListener listener)
		{
			// Gold and score are credited to the profile before the dialog is built, so the
			// profile already holds the new totals while the notification is on screen.
			profile.sumGold(this.rewardGold);
			profile.sumScore(this.rewardScore);
			// The message has the concluded-and-won term, a blank line, then one line each for
			// gold and score. For tier II this is the won term, a blank line, "1000 " plus the
			// gold term, then "1300 " plus the score term.
			string message = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Concluded_This_Achievement_And_Won) + "\n\n" + this.rewardGold.ToString() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Gold) + "\n" + this.rewardScore.ToString() + " " + TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Of_Score);
			DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(message, listener);
		}

		/// <summary>
		/// Copies the configured reward into the caller's variables without touching the profile,
		/// so a caller can read an achievement's worth without crediting it. It is virtual, so a
		/// subclass can report a different amount.
		/// </summary>
		public virtual void getReward(ref float gold, ref float score)
		{
			gold = this.rewardGold;
			score = this.rewardScore;
		}

		public abstract string getAchievementName();

		/// <summary>
		/// Progress is a fraction of the threshold, not a 0 to 100 percentage, and none of the
		/// validators clamps it. For example, tier II with 75 kills returns 75 / 50 = 1.5.
		/// </summary>
		public abstract float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container);

		/// <summary>
		/// Gold credited by applyAchievement and reported by getReward. It stays 0 unless a
		/// subclass constructor sets it.
		/// </summary>
		public float rewardGold;

		/// <summary>
		/// Score credited and reported alongside rewardGold, with the same default of 0.
		/// </summary>
		public float rewardScore;
	}

	/// <summary>
	/// Placeholder validator. It never passes, reports 0 progress, returns null for its name and
	/// both texts, and keeps the default reward of 0 gold and 0 score, so code that displays it
	/// must handle null strings.
	/// </summary>
	public class AchievementEmptyValidator : AchievementValidateBase
	{
		public AchievementEmptyValidator()
		{
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			return false;
		}

		public override string getAchievementName()
		{
			return null;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			return null;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			return 0f;
		}

		public override string getRequirements()
		{
			return null;
		}
	}

	public class AchievementZombiesHunter_I_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_I_Validator()
		{
			this.rewardGold = 700f;
			this.rewardScore = 900f;
		}

		public override string getAchievementName()
		{
			// The name is the translated series term followed by a Roman numeral suffix, " I"
			// here. The later tiers differ only in that suffix.
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " I";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// The goal number is written literally into the string and must match the threshold
			// checked in doValidate.
			return term + " 1 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// With 0 kills this passes 1 - 0 = 1, after one kill it passes 0, and with 3 kills it
			// passes -2, because the difference is not clamped here.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(1 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// Dividing by 1 makes the fraction equal the raw kill count. Any profile with at least
			// one kill therefore reports 1 or more; for example, 4 kills gives 4.
			float num = (float)profile.countDeadZoobies / 1f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			// The check is inclusive, so exactly reaching the threshold counts as done. The same
			// holds for every tier below.
			if (profile.countDeadZoobies >= 1)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier II: 50 kills earn 1000 gold and 1300 score.
	/// </summary>
	public class AchievementZombiesHunter_II_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_II_Validator()
		{
			this.rewardGold = 1000f;
			this.rewardScore = 1300f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " II";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 50 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// At 30 kills the remaining count passed on is 50 - 30 = 20.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(50 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 30 kills progress is 30 / 50 = 0.6.
			float num = (float)profile.countDeadZoobies / 50f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 50)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier III: 200 kills earn 1600 gold and 2000 score.
	/// </summary>
	public class AchievementZombiesHunter_III_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_III_Validator()
		{
			this.rewardGold = 1600f;
			this.rewardScore = 2000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " III";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 200 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// At 120 kills the remaining count passed on is 200 - 120 = 80.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(200 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 150 kills progress is 150 / 200 = 0.75.
			float num = (float)profile.countDeadZoobies / 200f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 200)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier IV: 500 kills earn 2500 gold and 3000 score.
	/// </summary>
	public class AchievementZombiesHunter_IV_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_IV_Validator()
		{
			this.rewardGold = 2500f;
			this.rewardScore = 3000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " IV";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 500 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// At 480 kills the remaining count passed on is 500 - 480 = 20.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(500 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 250 kills progress is 250 / 500 = 0.5.
			float num = (float)profile.countDeadZoobies / 500f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 500)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier V: 1500 kills earn 4200 gold and 4600 score.
	/// </summary>
	public class AchievementZombiesHunter_V_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_V_Validator()
		{
			this.rewardGold = 4200f;
			this.rewardScore = 4600f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " V";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 1500 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(1500 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 600 kills progress is 600 / 1500 = 0.4.
			float num = (float)profile.countDeadZoobies / 1500f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 1500)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier VI: 4000 kills earn 6000 gold and 7200 score.
	/// </summary>
	public class AchievementZombiesHunter_VI_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_VI_Validator()
		{
			this.rewardGold = 6000f;
			this.rewardScore = 7200f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " VI";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 4000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(4000 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 1000 kills progress is 1000 / 4000 = 0.25.
			float num = (float)profile.countDeadZoobies / 4000f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 4000)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier VII: 10000 kills earn 8000 gold and 9500 score.
	/// </summary>
	public class AchievementZombiesHunter_VII_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_VII_Validator()
		{
			this.rewardGold = 8000f;
			this.rewardScore = 9500f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " VII";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 10000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			// At 9000 kills the remaining count passed on is 10000 - 9000 = 1000.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(10000 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			float num = (float)profile.countDeadZoobies / 10000f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 10000)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier VIII: 25000 kills earn 13000 gold and 15000 score.
	/// </summary>
	public class AchievementZombiesHunter_VIII_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_VIII_Validator()
		{
			this.rewardGold = 13000f;
			this.rewardScore = 15000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " VIII";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 25000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(25000 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 5000 kills progress is 5000 / 25000 = 0.2.
			float num = (float)profile.countDeadZoobies / 25000f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 25000)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier IX: 50000 kills earn 18000 gold and 20000 score.
	/// </summary>
	public class AchievementZombiesHunter_IX_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_IX_Validator()
		{
			this.rewardGold = 18000f;
			this.rewardScore = 20000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " IX";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 50000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(50000 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 40000 kills progress is 40000 / 50000 = 0.8.
			float num = (float)profile.countDeadZoobies / 50000f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 50000)
			{
				result = true;
			}
			return result;
		}
	}

	/// <summary>
	/// Tier X is the highest Zombie Hunter tier in this file: 100000 kills earn 25000 gold and
	/// 40000 score.
	/// </summary>
	public class AchievementZombiesHunter_X_Validator : AchievementValidateBase
	{
		public AchievementZombiesHunter_X_Validator()
		{
			this.rewardGold = 25000f;
			this.rewardScore = 40000f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " X";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Kill);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " 100000 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Zombies);
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(100000 - profile.countDeadZoobies) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 99999 kills progress is 99999 / 100000, just under 1. It reaches 1 only when
			// doValidate would also pass.
			float num = (float)profile.countDeadZoobies / 100000f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			if (profile.countDeadZoobies >= 100000)
			{
				result = true;
			}
			return result;
		}
	}

	public class AchievementCoinCollector_I_Validator : AchievementValidateBase
	{
		public AchievementCoinCollector_I_Validator()
		{
			this.rewardGold = 700f;
			this.rewardScore = 900f;
		}

		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " I";
		}

		public override string getRequirements()
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Collect);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			return term + " 25 " + term2;
		}

		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			string term = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string term2 = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Coins);
			// This reads the coin counter, not the kill counter. At 10 coins the remaining count
			// passed on is 25 - 10 = 15, and past 25 coins it goes negative.
			return term + " " + ObvoZaPersist.AchievementController.defaultTextValue(25 - profile.countGoldCoins) + " " + term2;
		}

		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, AchievementContainer container)
		{
			// At 10 coins progress is 10 / 25 = 0.4, and at 50 coins it is 2.
			float num = (float)profile.countGoldCoins / 25f;
			return num;
		}

		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, AchievementContainer container)
		{
			bool result = false;
			// The check is inclusive, so the 25th coin completes the achievement.
			if (profile.countGoldCoins >= 25)
			{
				result = true;
			}
			return result;
		}
	}
}
