/*
 * Unlocks the third War Hero tier once the profile's countScoreMedals reaches 330, and rewards
 * 2200 gold and 2550 score. The unlock check, the requirement text, the gap text and the progress
 * ratio each restate 330, so they have to change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_III_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_III_Validator() {
    		     this.rewardGold = 2200;
        		 this.rewardScore = 2550;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 330
		     	// passes.
		     	if(profile.countScoreMedals >= 330) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" III";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 330 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 330 minus the count, so 300 gives 30. Past 330 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(330-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 165 gives 0.5 and 330 gives 1.0.
  		     	float percentage = profile.countScoreMedals/330.0f;
	     		return percentage;
		     }
		     }
	}	
