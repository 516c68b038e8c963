/*
 * Unlocks the fourth Frequent Player tier once the profile's timePlayed reaches 14400, and rewards
 * 3500 gold and 3700 score. The requirement text shows the goal as 04:00:00, which matches 14400
 * read as seconds. The check, gap and progress methods each restate the goal, so they must change
 * together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementFrequentPlayer_IV_Validator: AchievementValidateBase {
           public AchievementFrequentPlayer_IV_Validator() {
    		     this.rewardGold = 3500;
        		 this.rewardScore = 3700;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only profile.timePlayed decides, and the container and stats are ignored.
		     	if(profile.timePlayed >= 14400.0f) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player)+" IV";
    		     }
            public override string getRequirements() {
		     		string playText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Play);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		return playText + " 04:00:00 " + timeText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		// timePlayed is cast to int before the subtraction, which drops the fraction,
		     		// so 14000.9 leaves 400.
		     		string timePlayedText = UtilsClass.formatTime(14400-(int)profile.timePlayed,true);
	    	 		return 	missing_text+" "+timePlayedText+" "+timeText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 60 gives minutes, and dividing by 240 gives the share of the
  		     	// 240-minute goal, so 7200 gives 0.5 and 14400 gives 1.0.
  		     	float percentage = profile.timePlayed/60.0f/240.0f;
	     		return percentage;
		     }
		     }
	}	
