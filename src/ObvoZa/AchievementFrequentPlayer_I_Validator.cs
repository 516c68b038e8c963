/*
 * Unlocks the first Frequent Player tier once the profile's timePlayed reaches 60, and rewards 850
 * gold and 900 score. The requirement text shows the goal as 01:00, which matches 60 read as
 * seconds. The check, gap and progress methods each restate the goal, so they must change
 * together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementFrequentPlayer_I_Validator: AchievementValidateBase {
           public AchievementFrequentPlayer_I_Validator() {
    		     this.rewardGold = 850;
        		 this.rewardScore = 900;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only profile.timePlayed decides, and the container and stats are ignored.
		     	if(profile.timePlayed >= 60.0f) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Frequent_Player)+" I";
    		     }
            public override string getRequirements() {
		     		string playText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Play);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		return playText + " 01:00 " + timeText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string timeText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Minutes);
		     		// timePlayed is cast to int before the subtraction, which drops the fraction,
		     		// so 45.5 leaves 15.
		     		string timePlayedText = UtilsClass.formatTime(60-(int)profile.timePlayed,true);
	    	 		return 	missing_text+" "+timePlayedText+" "+timeText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 60 gives minutes, and dividing by 1 gives the share of the
  		     	// one-minute goal, so 30 gives 0.5 and 60 gives 1.0.
  		     	float percentage = profile.timePlayed/60.0f/1.0f;
	     		return percentage;
		     }
		     }
		     
	}	
