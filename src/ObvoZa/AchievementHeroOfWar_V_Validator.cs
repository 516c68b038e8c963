/*
 * Unlocks the fifth War Hero tier once the profile's countScoreMedals reaches 2850, and rewards
 * 4850 gold and 5150 score. The unlock check, the requirement text, the gap text and the progress
 * ratio each restate 2850, so they have to change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_V_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_V_Validator() {
    		     this.rewardGold = 4850;
        		 this.rewardScore = 5150;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 2850
		     	// passes.
		     	if(profile.countScoreMedals >= 2850) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" V";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 2850 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 2850 minus the count, so 2000 gives 850. Past 2850 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(2850-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 1425 gives 0.5 and 2850 gives
  		     	// 1.0.
  		     	float percentage = profile.countScoreMedals/2850.0f;
	     		return percentage;
		     }
		     }
	}	
