/*
 * Defines one play-time achievement tier. It is earned once the profile's accumulated timePlayed
 * reaches 32400 seconds, and its name and requirement texts are built from translated terms. Its
 * progress is timePlayed scaled against that same threshold.
 */
using UnityEngine;

namespace ObvoZa
{
	public class AchievementFrequentPlayer_V_Validator : AchievementValidateBase
	{
		public AchievementFrequentPlayer_V_Validator()
		{
			rewardGold = 5000f;
			rewardScore = 5450f;
		}
		
		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			bool ret = false;
			// timePlayed is in seconds, and 32400 s is the 09:00:00 that getRequirements shows.
			if(profile.timePlayed >= 32400.0f){
				ret = true;
			}
			return ret;
		}
		
		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player) +
				" V";
		}
		
		public override string getRequirements()
		{
			string wPlay = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Play);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			
			return wPlay + " 09:00:00 " + wMinutes;
		}
		
		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string wMissing = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			// The remaining seconds are truncated to int; once the threshold is passed the
			// difference is negative and goes to formatTime as is.
			string tiempoFaltante = UtilsClass.formatTime(32400 - (int) profile.timePlayed, true);
			
			return wMissing + " " + tiempoFaltante + " " + wMinutes;
		}
		
		
		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Returns a 0-to-1 fraction: 16200 s is 270 minutes, and 270 / 540 = 0.5, since 540
			// minutes is 32400 s. The value is not clamped, so it passes 1 after the threshold.
			return profile.timePlayed / 60f / 540f;
		}
	}
}
