/*
 * Defines the first two War Hero tiers, and each unlocks once the profile's countScoreMedals
 * reaches its threshold. The first needs 30 medals and pays 750 gold and 1000 score, while the
 * second needs 120 medals and pays 1550 gold and 1750 score. The two classes are built the same
 * way and share no state. Within each class, the unlock check, requirement text, gap text and
 * progress ratio restate the threshold and must change together.
 */
using UnityEngine;

namespace ObvoZa{
        public class AchievementHeroOfWar_I_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_I_Validator() {
    		     this.rewardGold = 750;
        		 this.rewardScore = 1000;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Only the medal count decides, and stats and container are ignored. Exactly 30
		     	// passes.
		     	if(profile.countScoreMedals >= 30) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" I";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 30 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// The gap is 30 minus the count, so 24 gives 6. Past 30 the gap turns negative
	    	 		// and is passed on unchanged.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(30-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// The float divisor gives a fractional ratio, so 15 gives 0.5 and 30 gives 1.0.
  		     	float percentage = profile.countScoreMedals/30.0f;
	     		return percentage;
		     }
		     }
		     
	}
	

	
namespace ObvoZa{
        /// <summary>
        /// This second tier is declared in its own namespace block of this file. It works like the
        /// first tier, with 120 in place of 30.
        /// </summary>
        public class AchievementHeroOfWar_II_Validator: AchievementValidateBase {
           public AchievementHeroOfWar_II_Validator() {
    		     this.rewardGold = 1550;
        		 this.rewardScore = 1750;
             }
             public override bool doValidate( GALRORAProfile.UserProfile profile, SceneStats stats, ObvoZaPersist.AchievementContainer container) {
		     	bool bo = false;
		     	// Exactly 120 passes, while a count of 119 still fails.
		     	if(profile.countScoreMedals >= 120) {
		     		bo = true;
		     	}
		     	return  bo;
    	     }
    	     
    	         public override string getAchievementName() {
	    	     		return TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Achievement_War_Hero)+" II";
    		     }
            public override string getRequirements() {
		     		string collectText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Collect);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
		     		return collectText + " 120 " + enemyDefeatedText;
		     }
		       public override string getMissingRequirements(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) { 
		     		string missing_text = 	TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Missing);
		     		string enemyDefeatedText = TranslatorFactory.getTranslater ().getTerm(TRANSLATABLE_TERMS.Score_Medals);
	    	 		// For example, 100 medals leaves a gap of 20.
	    	 		return 	missing_text+" "+ObvoZaPersist.AchievementController.defaultTextValue(120-profile.countScoreMedals)+" "+enemyDefeatedText;
		     }
		     
		     public override float getPercentageAchievement(GALRORAProfile.UserProfile profile, ObvoZaPersist.AchievementContainer container) {
  		     	// 60 medals gives 0.5, and above 120 the ratio exceeds 1.0.
  		     	float percentage = profile.countScoreMedals/120.0f;
	     		return percentage;
		     }
		     }
}	
