/*
 * Defines one play-time achievement tier. It is earned once the profile's accumulated timePlayed
 * reaches 42000 seconds, and its name and requirement texts are built from translated terms. Its
 * progress is timePlayed scaled against that same threshold.
 */
using UnityEngine;

namespace ObvoZa
{
	public class AchievementFrequentPlayer_VII_Validator : AchievementValidateBase
	{
		public AchievementFrequentPlayer_VII_Validator()
		{
			rewardGold = 30000f;
			rewardScore = 35000f;
		}
		
		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			bool ret = false;
			// timePlayed is in seconds, and 42000 s is the 11:40:00 that getRequirements shows.
			if(profile.timePlayed >= 42000.0f){
				ret = true;
			}
			return ret;
		}
		
		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player) +
				" VII";
		}
		
		public override string getRequirements()
		{
			string wPlay = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Play);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			
			return wPlay + " 11:40:00 " + wMinutes;
		}
		
		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string wMissing = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			// The remaining seconds are truncated to int; once the threshold is passed the
			// difference is negative and goes to formatTime as is.
			string tiempoFaltante = UtilsClass.formatTime(42000 - (int) profile.timePlayed, true);
			
			return wMissing + " " + tiempoFaltante + " " + wMinutes;
		}
		
		
		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Returns a 0-to-1 fraction: 21000 s is 350 minutes, and 350 / 700 = 0.5, since 700
			// minutes is 42000 s. The value is not clamped, so it passes 1 after the threshold.
			return profile.timePlayed / 60f / 700;
		}
	}
}
