/*
 * Unlocks the second Frequent Player tier once the profile's timePlayed reaches 1200, and rewards
 * 1300 gold and 1450 score. The requirement text shows the goal as 20:00, which matches 1200 read
 * as seconds. The check, gap and progress methods each restate the goal, so they must change
 * together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementFrequentPlayer_II_Validator: AchievementValidateBase {
           public AchievementFrequentPlayer_II_Validator() {
    		     this.rewardGold = 1300;
        		 this.rewardScore = 1450;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only profile.timePlayed decides, and the container and stats are ignored.
		     	if(profile.timePlayed >= 1200.0f) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player)+" II";
    		     }
            public override string getRequirements() {
		     		string playText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Play);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		return playText + " 20:00 " + timeText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		// timePlayed is cast to int before the subtraction, which drops the fraction,
		     		// so 1000.4 leaves 200.
		     		string timePlayedText = UtilsClass.formatTime(1200-(int)profile.timePlayed,true);
	    	 		return 	missing_text+" "+timePlayedText+" "+timeText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 60 gives minutes, and dividing by 20 gives the share of the
  		     	// 20-minute goal, so 600 gives 0.5 and 1200 gives 1.0.
  		     	float percentage = profile.timePlayed/60.0f/20.0f;
	     		return percentage;
		     }
		     }
		     
	}	
