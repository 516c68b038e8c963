/*
 * Unlocks the fourth War Hero tier once the profile's countScoreMedals reaches 1150, and rewards
 * 3300 gold and 3800 score. The unlock check, the requirement text, the gap text and the progress
 * ratio each restate 1150, so they have to change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_IV_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_IV_Validator() {
    		     this.rewardGold = 3300;
        		 this.rewardScore = 3800;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 1150
		     	// passes.
		     	if(profile.countScoreMedals >= 1150) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" IV";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 1150 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 1150 minus the count, so 1000 gives 150. Past 1150 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(1150-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 575 gives 0.5 and 1150 gives 1.0.
  		     	float percentage = profile.countScoreMedals/1150.0f;
	     		return percentage;
		     }
		     }
	}	
