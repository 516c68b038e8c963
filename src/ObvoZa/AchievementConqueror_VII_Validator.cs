/*
 * Unlocks the seventh Conqueror tier once the achievement container reports at least 75 percent of
 * achievements complete, and rewards 30000 gold and 30000 score. The unlock check and the three
 * text and progress methods each hard-code 75, so all four must change together. The translated
 * wording is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_VII_Validator: AchievementValidateBase {
           public AchievementConqueror_VII_Validator() {
    		     this.rewardGold = 30000;
        		 this.rewardScore = 30000;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 75 already passes.
		     	if(container.getPercentCompleteAchievement() >= 75) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" VII";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 75% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 75 minus the current figure, so 60 gives 15. Past 75 the gap
	    	 		// turns negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(75-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// This is a ratio, not a percent: 30 gives 0.4, 75 gives 1.0, and anything higher
  		     	// gives more than 1.
  		     	float percentage = container.getPercentCompleteAchievement()/75.0f;
	     		return percentage;
		     }
		     }
}	
