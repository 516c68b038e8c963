/*
 * Unlocks the sixth War Hero tier once the profile's countScoreMedals reaches 8400, and rewards
 * 6400 gold and 7300 score. The unlock check, the requirement text, the gap text and the progress
 * ratio each restate 8400, so they have to change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_VI_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_VI_Validator() {
    		     this.rewardGold = 6400;
        		 this.rewardScore = 7300;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 8400
		     	// passes.
		     	if(profile.countScoreMedals >= 8400) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" VI";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 8400 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 8400 minus the count, so 8000 gives 400. Past 8400 the gap turns
	    	 		// negative and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(8400-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 4200 gives 0.5 and 8400 gives
  		     	// 1.0.
  		     	float percentage = profile.countScoreMedals/8400.0f;
	     		return percentage;
		     }
		     }
	}	
