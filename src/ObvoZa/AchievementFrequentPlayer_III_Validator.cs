/*
 * Unlocks the third Frequent Player tier once the profile's timePlayed reaches 3600, and rewards
 * 2100 gold and 2250 score. The requirement text shows the goal as 01:00:00, which matches 3600
 * read as seconds. The check, gap and progress methods each restate 3600, so they must change
 * together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementFrequentPlayer_III_Validator: AchievementValidateBase {
           public AchievementFrequentPlayer_III_Validator() {
    		     this.rewardGold = 2100;
        		 this.rewardScore = 2250;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only profile.timePlayed decides, and the container and stats are ignored.
		     	if(profile.timePlayed >= 3600.0f) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player)+" III";
    		     }
            public override string getRequirements() {
		     		string playText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Play);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		return playText + " 01:00:00 " + timeText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		// timePlayed is cast to int before the subtraction, which drops the fraction,
		     		// so 3000.7 leaves 600.
		     		string timePlayedText = UtilsClass.formatTime(3600-(int)profile.timePlayed,true);
	    	 		return 	missing_text+" "+timePlayedText+" "+timeText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 60 twice turns seconds into hours, so 1800 gives 0.5 and 3600 gives
  		     	// 1.0.
  		     	float percentage = profile.timePlayed/60.0f/60.0f;
	     		return percentage;
		     }
		     }
	}	
