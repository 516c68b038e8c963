/*
 * Unlocks the third Conqueror tier once the achievement container reports at least 38 percent of
 * achievements complete, and rewards 3200 gold and 3700 score. The unlock check and the three text
 * and progress methods each hard-code 38, so all four must change together. The translated wording
 * is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_III_Validator: AchievementValidateBase {
           public AchievementConqueror_III_Validator() {
    		     this.rewardGold = 3200;
        		 this.rewardScore = 3700;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 38 already passes.
		     	if(container.getPercentCompleteAchievement() >= 38) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" III";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 38% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 38 minus the current figure, so 30 gives 8. Past 38 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(38-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// This is a ratio, not a percent: 19 gives 0.5, 38 gives 1.0, and anything higher
  		     	// gives more than 1.
  		     	float percentage = container.getPercentCompleteAchievement()/38.0f;
	     		return percentage;
		     }
		     }
		     
	}	
