/*
 * Unlocks the sixth Conqueror tier only when the achievement container reports 100 percent of
 * achievements complete, and rewards 9000 gold and 10500 score. The unlock check and the three
 * text and progress methods each hard-code 100, so all four must change together. The translated
 * wording is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_VI_Validator: AchievementValidateBase {
           public AchievementConqueror_VI_Validator() {
    		     this.rewardGold = 9000;
        		 this.rewardScore = 10500;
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
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" VI";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 100% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 100 minus the current figure, so 85 gives 15. A figure above 100
	    	 		// would make the gap negative.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(100-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// Dividing by 100 turns the percent into a fraction, so 25 gives 0.25 and full
  		     	// completion gives 1.0.
  		     	float percentage = container.getPercentCompleteAchievement()/100.0f;
	     		return percentage;
		     }
		     }
	}	
