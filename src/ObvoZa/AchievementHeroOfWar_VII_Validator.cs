/*
 * Unlocks the seventh War Hero tier once the profile's countScoreMedals reaches 10000, and rewards
 * 22000 gold and 20000 score. The unlock check, the requirement text, the gap text and the
 * progress ratio each restate 10000, so they have to change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_VII_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_VII_Validator() {
    		     this.rewardGold = 22000;
        		 this.rewardScore = 20000;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 10000
		     	// passes.
		     	if(profile.countScoreMedals >= 10000) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" VII";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 10000 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 10000 minus the count, so 9000 gives 1000. Past 10000 the gap
	    	 		// turns negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(10000-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 2500 gives 0.25 and 10000 gives
  		     	// 1.0.
  		     	float percentage = profile.countScoreMedals/10000.0f;
	     		return percentage;
		     }
		     }
	}	
