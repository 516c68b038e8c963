/*
 * Detects newly earned achievements, maps each achievement type to its validator, and supplies
 * text helpers that display values with a lower bound. validateNewAchievements walks every
 * AchievementClassEnum value and skips those already in the container's lookup dictionary. For the
 * rest it asks the validator from getInstanceValidator whether the profile and scene stats now
 * qualify, and adds and counts the ones that do. The container must come from
 * AchievementContainer.recoveryIndexedData so that the dictionary already holds earlier
 * achievements. saveIndexedData writes the new entries, because it rebuilds the stored lists from
 * that dictionary.
 */
using System;
using UnityEngine;
using ObvoZa;
using ObvoZaPersist;
using GALRORAProfile;

namespace ObvoZaPersist
{
	public static class AchievementController
	{
		/// <summary>
		/// Returns how many achievements this call added; the byte counter wraps after 255 in the
		/// default unchecked context.
		/// </summary>
		public static byte validateNewAchievements(UserProfile profile, SceneStats stats, AchievementContainer v)
		{
			
			byte count = 0;
			foreach(AchievementClassEnum s in (AchievementClassEnum[]) Enum.GetValues(typeof(AchievementClassEnum))){
				// Types already earned are never validated again, so a later failing check cannot
				// remove a stored achievement.
				if(!v.getAchievementsSearch().ContainsKey(s)){
					// A new validator is created for each unearned type on every call, and the
					// container is passed in so validators can read it.
					bool flag = getInstanceValidator(s).doValidate(profile, stats, v);
					if(flag){
						v.incCountComplete();
						// applied=false and newAchievement=true mark the entry as just earned. For
						// example, a profile with 32400 s played that lacks FREQUENT_PLAYER_V
						// receives it here.
						v.getAchievementsSearch().Add(s, new Achievement().initialize(s, false, true));
						count++;
					}
				}
			}
			return count;
		}
		
		/// <summary>
		/// Each call builds a fresh validator instance; nothing is cached or shared between calls.
		/// </summary>
		public static  AchievementValidateBase getInstanceValidator(AchievementClassEnum who)
		{
			AchievementValidateBase ach = null;
			
			switch(who) {
			case AchievementClassEnum.ZOMBIES_HUNTER_I:
				ach = new AchievementZombiesHunter_I_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_II:
				ach = new AchievementZombiesHunter_II_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_III:
				ach = new AchievementZombiesHunter_III_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_IV:
				ach = new AchievementZombiesHunter_IV_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_V:
				ach = new AchievementZombiesHunter_V_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_VI:
				ach = new AchievementZombiesHunter_VI_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_VII:
				ach = new AchievementZombiesHunter_VII_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_VIII:
				ach = new AchievementZombiesHunter_VIII_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_IX:
				ach = new AchievementZombiesHunter_IX_Validator();
				break;
			case AchievementClassEnum.ZOMBIES_HUNTER_X:
				ach = new AchievementZombiesHunter_X_Validator();
				break;
				
			case AchievementClassEnum.COIN_COLLECTOR_I:
				ach = new AchievementCoinCollector_I_Validator();
				break;
			case AchievementClassEnum.COIN_COLLECTOR_II:
				ach = new AchievementCoinCollector_II_Validator();
				break;
			case AchievementClassEnum.COIN_COLLECTOR_III:
				ach = new AchievementCoinCollector_III_Validator();
				break;
			case AchievementClassEnum.COIN_COLLECTOR_IV:
				ach = new AchievementCoinCollector_IV_Validator();
				break;
			case AchievementClassEnum.COIN_COLLECTOR_V:
				ach = new AchievementCoinCollector_V_Validator();
				break;
			case AchievementClassEnum.COIN_COLLECTOR_VI:
				ach = new AchievementCoinCollector_VI_Validator();
				break;
				
			case AchievementClassEnum.HABILITY_PLAYER_I:
				ach = new AchievementHabilityPlayer_I_Validator();
				break;
			case AchievementClassEnum.HABILITY_PLAYER_II:
				ach = new AchievementHabilityPlayer_II_Validator();
				break;
			case AchievementClassEnum.HABILITY_PLAYER_III:
				ach = new AchievementHabilityPlayer_III_Validator();
				break;
			case AchievementClassEnum.HABILITY_PLAYER_IV:
				ach = new AchievementHabilityPlayer_IV_Validator();
				break;
			case AchievementClassEnum.HABILITY_PLAYER_V:
				ach = new AchievementHabilityPlayer_V_Validator();
				break;
			case AchievementClassEnum.HABILITY_PLAYER_VI:
				ach = new AchievementHabilityPlayer_VI_Validator();
				break;
				
			case AchievementClassEnum.MAGNATE_I:
				ach = new AchievementMagnate_I_Validator();
				break;
			case AchievementClassEnum.MAGNATE_II:
				ach = new AchievementMagnate_II_Validator();
				break;
			case AchievementClassEnum.MAGNATE_III:
				ach = new AchievementMagnate_III_Validator();
				break;
			case AchievementClassEnum.MAGNATE_IV:
				ach = new AchievementMagnate_IV_Validator();
				break;
			case AchievementClassEnum.MAGNATE_V:
				ach = new AchievementMagnate_V_Validator();
				break;
			case AchievementClassEnum.MAGNATE_VI:
				ach = new AchievementMagnate_VI_Validator();
				break;
				
			case AchievementClassEnum.EXPLORER_I:
				ach = new AchievementExplorer_I_Validator();
				break;
			case AchievementClassEnum.EXPLORER_II:
				ach = new AchievementExplorer_II_Validator();
				break;
			case AchievementClassEnum.EXPLORER_III:
				ach = new AchievementExplorer_III_Validator();
				break;
			case AchievementClassEnum.EXPLORER_IV:
				ach = new AchievementExplorer_IV_Validator();
				break;
			case AchievementClassEnum.EXPLORER_V:
				ach = new AchievementExplorer_V_Validator();
				break;
			case AchievementClassEnum.EXPLORER_VI:
				ach = new AchievementExplorer_VI_Validator();
				break;
				
			case AchievementClassEnum.PROFESSIONAL_KILLER_I:
				ach = new AchievementProfessionalKiller_I_Validator();
				break;
			case AchievementClassEnum.PROFESSIONAL_KILLER_II:
				ach = new AchievementProfessionalKiller_II_Validator();
				break;
			case AchievementClassEnum.PROFESSIONAL_KILLER_III:
				ach = new AchievementProfessionalKiller_III_Validator();
				break;
			case AchievementClassEnum.PROFESSIONAL_KILLER_IV:
				ach = new AchievementProfessionalKiller_IV_Validator();
				break;
			case AchievementClassEnum.PROFESSIONAL_KILLER_V:
				ach = new AchievementProfessionalKiller_V_Validator();
				break;
			case AchievementClassEnum.PROFESSIONAL_KILLER_VI:
				ach = new AchievementProfessionalKiller_VI_Validator();
				break;
				
			case AchievementClassEnum.HERO_OF_WAR_I:
				ach = new AchievementHeroOfWar_I_Validator();
				break;
			case AchievementClassEnum.HERO_OF_WAR_II:
				ach = new AchievementHeroOfWar_II_Validator();
				break;
			case AchievementClassEnum.HERO_OF_WAR_III:
				ach = new AchievementHeroOfWar_III_Validator();
				break;
			case AchievementClassEnum.HERO_OF_WAR_IV:
				ach = new AchievementHeroOfWar_IV_Validator();
				break;
			case AchievementClassEnum.HERO_OF_WAR_V:
				ach = new AchievementHeroOfWar_V_Validator();
				break;
			case AchievementClassEnum.HERO_OF_WAR_VI:
				ach = new AchievementHeroOfWar_VI_Validator();
				break;
				
			case AchievementClassEnum.CONQUEROR_I:
				ach = new AchievementConqueror_I_Validator();
				break;
			case AchievementClassEnum.CONQUEROR_II:
				ach = new AchievementConqueror_II_Validator();
				break;
			case AchievementClassEnum.CONQUEROR_III:
				ach = new AchievementConqueror_III_Validator();
				break;
			case AchievementClassEnum.CONQUEROR_IV:
				ach = new AchievementConqueror_IV_Validator();
				break;
			case AchievementClassEnum.CONQUEROR_V:
				ach = new AchievementConqueror_V_Validator();
				break;
			case AchievementClassEnum.CONQUEROR_VI:
				ach = new AchievementConqueror_VI_Validator();
				break;
				
				
			case AchievementClassEnum.FREQUENT_PLAYER_I:
				ach = new AchievementFrequentPlayer_I_Validator();
				break;
			case AchievementClassEnum.FREQUENT_PLAYER_II:
				ach = new AchievementFrequentPlayer_II_Validator();
				break;
			case AchievementClassEnum.FREQUENT_PLAYER_III:
				ach = new AchievementFrequentPlayer_III_Validator();
				break;
			case AchievementClassEnum.FREQUENT_PLAYER_IV:
				ach = new AchievementFrequentPlayer_IV_Validator();
				break;
			case AchievementClassEnum.FREQUENT_PLAYER_V:
				ach = new AchievementFrequentPlayer_V_Validator();
				break;
			case AchievementClassEnum.FREQUENT_PLAYER_VI:
				ach = new AchievementFrequentPlayer_VI_Validator();
				break;
			}
			
			// Any type without a case falls back to AchievementEmptyValidator, so callers never
			// receive null.
			if(ach == null){
				ach = new AchievementEmptyValidator();
			}
			
			return ach;
		}
		
		/// <summary>
		/// The single-argument overloads use a lower bound of zero, so negative values display as
		/// 0.
		/// </summary>
		public static string defaultTextValue(int value)
		{
			return defaultTextValue(value, 0);
		}
		
		public static string defaultTextValue(float value)
		{
			return defaultTextValue(value, 0f);
		}

		public static string defaultTextValueNoRound(float value)
		{
			return defaultTextValueNoRound(value, 0f);
		}
		
		/// <summary>
		/// Raises value to minValue when it is below it, then formats through
		/// UtilsClass.formatFloat with no rounding step here; for example, -1.5 with min 0 formats
		/// 0.
		/// </summary>
		public static string defaultTextValueNoRound(float value, float minValue)
		{
			if(value < minValue){
				return UtilsClass.formatFloat(minValue);
			}
			return UtilsClass.formatFloat(value);
		}

		/// <summary>
		/// For example, -3 with min 0 gives "0", and 12 gives "12".
		/// </summary>
		public static string defaultTextValue(int value, int minValue)
		{
			if(value < minValue){
				return minValue.ToString();
			}
			return value.ToString();
		}
		
		/// <summary>
		/// Mathf.Round is applied in both branches, so 3.6 gives "4", and a .5 half goes to the
		/// even integer, so 2.5 gives "2".
		/// </summary>
		public static string defaultTextValue(float value, float minValue)
		{
			if(value < minValue){
				return Mathf.Round(minValue).ToString();
			}
			return Mathf.Round(value).ToString();
		}
		
		/// <summary>
		/// Clamps negatives to 0: -5 gives 0, and 7 stays 7.
		/// </summary>
		public static int noLessZero(int value)
		{
			return value < 0? 0: value;
		}
	}
	
}
