/*
 * Unlocks the fourth Conqueror tier once the achievement container reports at least 55 percent of
 * achievements complete, and rewards 5300 gold and 5800 score. The unlock check and the three text
 * and progress methods each hard-code 55, so all four must change together. The translated wording
 * is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_IV_Validator: AchievementValidateBase {
           public AchievementConqueror_IV_Validator() {
    		     this.rewardGold = 5300;
        		 this.rewardScore = 5800;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 55 already passes.
		     	if(container.getPercentCompleteAchievement() >= 55) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" IV";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 55% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 55 minus the current figure, so 40 gives 15. Past 55 the gap
	    	 		// turns negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(55-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// This is a ratio, not a percent: 11 gives 0.2, 55 gives 1.0, and anything higher
  		     	// gives more than 1.
  		     	float percentage = container.getPercentCompleteAchievement()/55.0f;
	     		return percentage;
		     }
		     }
	}	
