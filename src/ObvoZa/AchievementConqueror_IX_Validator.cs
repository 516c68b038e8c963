/*
 * Unlocks the ninth Conqueror tier only when the achievement container reports 100 percent of
 * achievements complete, and rewards 800000 gold and 800000 score. The unlock check and the three
 * text and progress methods each hard-code 100, so all four must change together. The translated
 * wording is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_IX_Validator: AchievementValidateBase {
           public AchievementConqueror_IX_Validator() {
    		     this.rewardGold = 800000;
        		 this.rewardScore = 800000;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 100 passes.
		     	if(container.getPercentCompleteAchievement() >= 100) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" IX";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 100% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 100 minus the current figure, so 90 gives 10. A figure above 100
	    	 		// would make the gap negative.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(100-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 100 turns the percent into a fraction, so 50 gives 0.5 and full
  		     	// completion gives 1.0.
  		     	float percentage = container.getPercentCompleteAchievement()/100.0f;
	     		return percentage;
		     }
		     }
	}	
