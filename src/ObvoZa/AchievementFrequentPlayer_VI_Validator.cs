/*
 * Defines one play-time achievement tier. It is earned once the profile's accumulated timePlayed
 * reaches 72000 seconds, and its name and requirement texts are built from translated terms. Its
 * progress is timePlayed scaled against that same threshold.
 */
using UnityEngine;

namespace ObvoZa
{
	public class AchievementFrequentPlayer_VI_Validator : AchievementValidateBase
	{
		public AchievementFrequentPlayer_VI_Validator()
		{
			rewardGold = 7000f;
			rewardScore = 8250f;
		}
		
		public override bool doValidate(GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container)
		{
			bool ret = false;
			// timePlayed is in seconds, and 72000 s is the 20:00:00 that getRequirements shows.
			if(profile.timePlayed >= 72000.0f){
				ret = true;
			}
			return ret;
		}
		
		public override string getAchievementName()
		{
			return TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player) +
				" VI";
		}
		
		public override string getRequirements()
		{
			string wPlay = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Play);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			
			return wPlay + " 20:00:00 " + wMinutes;
		}
		
		public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			string wMissing = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Missing);
			string wMinutes = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Minutes);
			// The remaining seconds are truncated to int; once the threshold is passed the
			// difference is negative and goes to formatTime as is.
			string tiempoFaltante = UtilsClass.formatTime(72000 - (int) profile.timePlayed, true);
			
			return wMissing + " " + tiempoFaltante + " " + wMinutes;
		}
		
		
		public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container)
		{
			// Returns a 0-to-1 fraction: 36000 s is 600 minutes, and 600 / 1200 = 0.5. The value
			// is not clamped, so it passes 1 after the threshold.
			return profile.timePlayed / 60f / 1200;
		}
	}
}
