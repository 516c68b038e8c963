/*
 * Unlocks the first Conqueror tier once the achievement container reports at least 8 percent of
 * achievements complete, and rewards 1100 gold and 1300 score. The unlock check and the three text
 * and progress methods each hard-code 8, so all four must change together. The translated wording
 * is looked up again on every call.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementConqueror_I_Validator: AchievementValidateBase {
           public AchievementConqueror_I_Validator() {
    		     this.rewardGold = 1100;
        		 this.rewardScore = 1300;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the container's figure decides, and profile and stats are not read. Exactly
		     	// 8 already passes.
		     	if(container.getPercentCompleteAchievement() >= 8) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_Conqueror)+" I";
    		     }
            public override string getRequirements() {
		     		string complete = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Complete);
		     		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
		     		return complete + " 8% " + achieveCompleteText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
			 		string achieveCompleteText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Of_Achievements);
	    	 		// The gap is 8 minus the current figure, so 5 gives 3. Past 8 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValueNoRound(8-container.getPercentCompleteAchievement())+"% "+achieveCompleteText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// This is a ratio, not a percent: 2 gives 0.25, 8 gives 1.0, and anything higher
  		     	// gives more than 1.
  		     	float percentage = container.getPercentCompleteAchievement()/8.0f;
	     		return percentage;
		     }
		     }
	}	
