/*
 * Stores the player's earned achievements and accumulated achievement items as one
 * AchievementContainer under a single storage key. The stored form is the two public lists.
 * recoveryIndexedData copies those lists into dictionaries keyed by type, callers update the
 * dictionaries, and saveIndexedData rebuilds the lists from them before writing. recoveryData and
 * saveData work on the lists alone and leave the dictionaries empty. countComplete and countExists
 * are recomputed on each load and feed the completion percentage.
 */
using System.Collections.Generic;

using ObvoZa;

namespace ObvoZaPersist
{
	/// <summary>
	/// One earned achievement: its enum type plus two flags. recoveryIndexedData and saveData both
	/// reset newAchievement to false, so it stays true only for entries added after the last load.
	/// </summary>
	public class Achievement
	{
		public AchievementClassEnum				typeAc;
		public bool								applied;
		public bool								newAchievement;
		
		public Achievement()
		{
		}
		
		public Achievement initialize(AchievementClassEnum typeAc, bool applied, bool newAchievement)
		{
			this.typeAc = typeAc;
			this.applied = applied;
			this.newAchievement = newAchievement;
			return this;
		}
		
		public string toString()
		{
			return ("(typeAc=" + typeAc.ToString() + ")(applied=" + applied + ")(newAchievement=" + newAchievement + ")-");
		}
	}
	
	/// <summary>
	/// An item type with its accumulated count; merge adds counts of the same type together.
	/// </summary>
	public class AchievementItem
	{
		public AchievementItemClassEnum			typeItem;
		public int								count;
		
		public AchievementItem()
		{
		}
		
		public string toString()
		{
			return "(typeItem=" + typeItem.ToString() + ")(count=" + count + ")-";
		}
	}
	
	public class AchievementContainer : SerializeMetadata
	{
		/// <summary>
		/// When the indexed pair of methods is used, these lists are only a snapshot that
		/// saveIndexedData rebuilds from the dictionaries.
		/// </summary>
		public List<Achievement>		achievements;
		public List<AchievementItem>	achievementItems;
		
		//Campo no persistente//
		private int countComplete;
		private int countExists;
		private Dictionary<AchievementClassEnum, Achievement> achievementsSearch;
		private Dictionary<AchievementItemClassEnum, AchievementItem> achievementItemsSearch;
		//Campo no persistente//
		
		public AchievementContainer()
		{
		}
		
		/// <summary>
		/// Every load and save method reads or writes under this key within
		/// CATEGORY_KEYS.Achievement.
		/// </summary>
		public static readonly string ACHIEVEMENT_CONTAINER_KEY = "achievement.container.data";
		
		/// <summary>
		/// validateNewAchievements calls this for each newly added achievement, so the percentage
		/// stays current without a reload.
		/// </summary>
		public void incCountComplete()
		{
			countComplete++;
		}
		
		public int getCountComplete()
		{
			return countComplete;
		}
		
		/// <summary>
		/// Loads the lists without indexing them. The dictionaries are created empty, so
		/// validateNewAchievements sees no earned types, and saveIndexedData on this instance would
		/// write empty lists.
		/// </summary>
		public static AchievementContainer recoveryData()
		{
			AchievementContainer ret = null;
			if(SGBD.existsKey(CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY)){
				ret = SGBD.readObject<AchievementContainer>(CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY);
			}else{
				ret = new AchievementContainer();
				ret.achievements = new List<Achievement>();
				ret.achievementItems = new List<AchievementItem>();
			}
			ret.achievementsSearch = new Dictionary<AchievementClassEnum, Achievement>();
			ret.achievementItemsSearch = new Dictionary<AchievementItemClassEnum, AchievementItem>();
			
			// countComplete starts as the number of stored achievements, and countExists as the
			// number of AchievementClassEnum values.
			ret.countComplete = ret.achievements.Count;
			ret.countExists = (int) ((AchievementClassEnum[]) System.Enum.GetValues(typeof(AchievementClassEnum))).Length;
			return ret;
		}
		
		public static AchievementContainer recoveryIndexedData()
		{
			AchievementContainer ret = null;
			if(SGBD.existsKey(CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY)){
				ret = SGBD.readObject<AchievementContainer>(CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY);
				ret.achievementsSearch = new Dictionary<AchievementClassEnum, Achievement>();
				ret.achievementItemsSearch = new Dictionary<AchievementItemClassEnum, AchievementItem>();
				foreach (Achievement a in ret.achievements) {
					// Flags are cleared on load, so only entries added after this load carry
					// newAchievement=true.
					a.newAchievement = false;
					// Dictionary.Add throws if the stored list holds the same type twice.
					ret.achievementsSearch.Add(a.typeAc, a);
				}
				foreach(AchievementItem aic in ret.achievementItems){
					ret.achievementItemsSearch.Add(aic.typeItem, aic);
				}
			}else{
				ret = new AchievementContainer();
				ret.achievementsSearch = new Dictionary<AchievementClassEnum, Achievement>();
				ret.achievementItemsSearch = new Dictionary<AchievementItemClassEnum, AchievementItem>();
				ret.achievements = new List<Achievement>();
				ret.achievementItems = new List<AchievementItem>();
			}
			ret.countComplete = ret.achievements.Count;
			ret.countExists = (int) ((AchievementClassEnum[]) System.Enum.GetValues(typeof(AchievementClassEnum))).Length;
			return ret;
		}
		
		public static void saveData(AchievementContainer ac)
		{
			// Clears the new flags and writes the lists exactly as they stand; changes made only
			// in the dictionaries are not included.
			foreach (Achievement a in ac.achievements) {
				a.newAchievement = false;
			}
			
			SGBD.writeObject(ac, CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY, true);
		}
		
		public static void saveIndexedData(AchievementContainer ac)
		{
			saveIndexedData(ac, true);
		}
		
		/// <summary>
		/// persistOnDisk is passed straight to SGBD.writeObject; the one-argument overload passes
		/// true.
		/// </summary>
		public static void saveIndexedData(AchievementContainer ac, bool persistOnDisk)
		{
			// Both lists are cleared and refilled from the dictionaries, so the container must
			// come from recoveryIndexedData; otherwise the stored data is replaced by empty lists.
			ac.achievements.Clear();
			ac.achievementItems.Clear();
			
			foreach (Achievement a in ac.getAchievementsSearch().Values) {
				ac.achievements.Add(a);
			}
			foreach(AchievementItem aic in ac.getAchievementItemsSearch().Values){
				ac.achievementItems.Add(aic);
			}
			
			SGBD.writeObject(ac, CATEGORY_KEYS.Achievement, ACHIEVEMENT_CONTAINER_KEY, persistOnDisk);
		}
		
		public Dictionary<AchievementClassEnum, Achievement> getAchievementsSearch()
		{
			return achievementsSearch;
		}
		
		public Dictionary<AchievementItemClassEnum, AchievementItem> getAchievementItemsSearch()
		{
			return achievementItemsSearch;
		}
		
		/// <summary>
		/// Adds counts for types already present, e.g. 3 held plus 2 incoming gives 5. An unknown
		/// type is inserted as the incoming object itself, not a copy.
		/// </summary>
		public void merge(Dictionary<AchievementItemClassEnum, AchievementItem> its)
		{
			foreach (AchievementItem ai in its.Values) {
				if(achievementItemsSearch.ContainsKey(ai.typeItem)){
					achievementItemsSearch[ai.typeItem].count += ai.count;
				}else{
					achievementItemsSearch.Add(ai.typeItem, ai);
				}
			}
		}
		
		public float getPercentCompleteAchievement()
		{
			// Example: with 61 enum values and 30 complete, 30 / (61 - 1) * 100 = 50.
			float val = (float) countComplete / (countExists - 1);
			return val * 100;
		}
		
		/// <summary>
		/// Builds one line per achievement, then one line per item, from the lists rather than the
		/// dictionaries.
		/// </summary>
		public string toString()
		{
			string ret = string.Empty;
			foreach (var aa in achievements) {
				ret += aa.toString() + "\n";
			}
			foreach (var ai in achievementItems) {
				ret += ai.toString() + "\n";
			}
			return ret;
		}
		
	}
	
}
