/*
 * Unlocks the second Conqueror tier once the achievement container reports at least 22 percent of
 * achievements complete, and rewards 2400 gold and 2600 score. The unlock check and the three text
 * and progress methods each hard-code 22, so all four must change together. The translated wording
 * is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_II_Validator: AchievementValidateBase {
           public AchievementConqueror_II_Validator() {
    		     this.rewardGold = 2400;
        		 this.rewardScore = 2600;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 22 already passes.
		     	if(container.getPercentCompleteAchievement() >= 22) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" II";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 22% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 22 minus the current figure, so 15 gives 7. Past 22 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(22-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// This is a ratio, not a percent: 11 gives 0.5, 22 gives 1.0, and anything higher
  		     	// gives more than 1.
  		     	float percentage = container.getPercentCompleteAchievement()/22.0f;
	     		return percentage;
		     }
		     }
	}	
