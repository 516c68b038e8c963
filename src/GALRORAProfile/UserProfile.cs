/*
 * Holds a player's persistent stats, gold, and item and purchase records, loaded from and written
 * to SGBD under one fixed key. The item and purchase lists are the stored form; the private
 * dictionaries index them by actionClass and iditem and are built only by recoveryIndexedData. The
 * billing methods and searchers read those dictionaries, so a profile from recoveryData alone has
 * them null. The saveIndexedData variants copy the dictionaries back into the lists before
 * writing, which is how changes made through the searchers reach storage.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GALRORAProfile
{
	[System.Serializable]
	public class UserProfile : SerializeMetadata
	{
		/// <summary>
		/// Key under the Profile category of SGBD where the serialized profile is kept.
		/// </summary>
		public static readonly string USER_PROFILE_KEY = "user.profile.data";
			
		public float life;
		public long score;
		public long gold;
		public int countDeadZoobies;
		public int countScoreMedals;
		public int countGoldCoins;
		public int countIDead;
		public int countItemsFound;
		
		public float amountLifeRecovery;
		public float timePlayed;
		public int countBulletsFired;
		/// <summary>
		/// Only sumGold and initialize change this value, so spending through
		/// sumGoldWithoutAccumulate leaves it untouched; getSpendingGold relies on that.
		/// </summary>
		public long accumulatedGold;
		public List<UserItem> items;
		public List<UserPurchase> purchases;
		
		private Dictionary<string, UserItem> itemsIndexed;
		private Dictionary<string, UserPurchase> purchasesIndexed;

		public string toString ()
		{
			string log = "life=" + life + " - score=" + score + " - gold=" + gold + " - countDeadZoobies=" + countDeadZoobies;
			log += " - countScoreMedals=" + countScoreMedals + " - countGoldCoins=" + countGoldCoins + " - countIDead=" + countIDead;
			log += " - countItemsFound=" + countItemsFound + " - amountLifeRecovery=" + amountLifeRecovery + " - timePlayed=" + timePlayed;
			log += " - countBulletsFired=" + countBulletsFired;
			
			log += "\n Items:";
			// Reads the indexed items rather than the items list, so merged entries appear once.
			foreach (UserItem item in itemsIndexed.Values) {
				log += "\n " + item.toString();
			}
			log += "\n Purchases:";
			foreach (UserPurchase item in purchasesIndexed.Values) {
				log += "\n " + item.toString();
			}
			
			return log;
		}
		#region OBJECT GET/SET HELPER
		public int getCountDeadZoobies ()
		{
			return countDeadZoobies;
		}
		public long getScore ()
		{
			return score;
		}
		public long getGold ()
		{
			return gold;
		}
		public long getAccumulatedGold ()
		{
			return accumulatedGold;
		}
		/// <summary>
		/// Changes gold alone, so a negative amount acts as a spend; after sumGold(100) and then
		/// this call with -30, gold is 70 and accumulatedGold is 100.
		/// </summary>
		public void sumGoldWithoutAccumulate (long gold)
		{
			this.gold = this.gold + gold;
		}
		public void sumGold (float gold)
		{
			// The cast truncates toward zero, so 2.9 adds 2.
			sumGold((long) gold);
		}
		public void sumGold (long gold)
		{
			this.gold = this.gold + gold;
			this.accumulatedGold = this.accumulatedGold + gold;
		}
		public void sumScore (float score)
		{
			sumScore((long) score);
		}
		public void sumScore (long score)
		{
			this.score = this.score + (long) score;
		}
		public void sumCountDeadZoobies (int countDeadZoobies)
		{
			this.countDeadZoobies = this.countDeadZoobies + countDeadZoobies;
		}
		public void sumCountScoreMedals (int countScoreMedals)
		{
			this.countScoreMedals = this.countScoreMedals + countScoreMedals;
		}
		public void sumCountGoldCoins (int countGoldCoins)
		{
			this.countGoldCoins = this.countGoldCoins + countGoldCoins;
		}
		public void sumCountIDead (int countIDead)
		{
			this.countIDead = this.countIDead + countIDead;
		}
		public void sumCountItemsFound (int countItemsFound)
		{
			this.countItemsFound = this.countItemsFound + countItemsFound;
		}
		public void sumAmountLifeRecovery (float amountLifeRecovery)
		{
			this.amountLifeRecovery = this.amountLifeRecovery + amountLifeRecovery;
		}
		public void sumTimePlayed (float timePlayed)
		{
			this.timePlayed = this.timePlayed + timePlayed;
		}
		public void sumCountBulletsFired (int countBulletsFired)
		{
			this.countBulletsFired = this.countBulletsFired + countBulletsFired;
		}
		public void setLife (float life)
		{
			this.life = life;
		}
		public void setScore (float score)
		{
			setScore((long) score);
		}
		public void setScore (long score)
		{
			this.score = score;
		}		
		public float getKD ()
		{
			// With no deaths, the kill count is returned as it is; 10 kills and 4 deaths give 2.5.
			if (countIDead == 0)
				return countDeadZoobies;
			return ((float) countDeadZoobies / (float) countIDead);
		}
		public float getSpendingGold ()
		{
			// Gold earned minus gold held; continuing the example above, 100 - 70 gives 30.
			return accumulatedGold - gold;
		}
		/**
		 *	Count of the bullets needed to kill a zombie. 
		 *	Averange the total fired with the total dead zombies 
		 */
		public float getBulletsPerZombies ()
		{
			// Returns zero when nothing was fired or killed; 30 bullets over 10 kills gives 3.
			if (countBulletsFired == 0 || countDeadZoobies == 0)
				return 0;
			return ((float) countBulletsFired / (float) countDeadZoobies);
		}
		#endregion
		
		public void initialize ()
		{
			// Life starts at SceneController.maxLife, and the lists start empty so that
			// prepareIndexedSave can clear and fill them.
			life = SceneController.maxLife;
			gold = 0;
			accumulatedGold = 0;
			score = 0;

			countDeadZoobies = 0;
			countScoreMedals = 0;
			countGoldCoins = 0;
			countIDead = 0;
			countItemsFound = 0;
			countBulletsFired = 0;
			amountLifeRecovery = 0;
			timePlayed = 0;
			items = new List<UserItem>();
			purchases = new List<UserPurchase>();
		}
		#region BILLING ITEM METHODS
		public void makePurchase (string id, string orderId)
		{
			// An existing record for the id is reused and marked purchased, keeping its consumed
			// count; otherwise a new record starts with zero consumed.
			if (getPurchasesSearcher().ContainsKey(id)) {
				UserPurchase purchase = getPurchasesSearcher()[id];
				purchase.state = UserPurchaseState.PURCHASED;
				purchase.orderId = orderId;
			} else {			
				UserPurchase purchase = new UserPurchase();
				purchase.countConsumed = 0;
				purchase.iditem = id;
				purchase.orderId = orderId;
				purchase.state = UserPurchaseState.PURCHASED;
				getPurchasesSearcher().Add(id, purchase);
			}
		}
		
		public void makeConsume (string id, string orderId)
		{
			// Each consume adds one to countConsumed, and an id seen for the first time starts at
			// 1.
			if (getPurchasesSearcher().ContainsKey(id)) {
				UserPurchase purchase = getPurchasesSearcher()[id];
				purchase.state = UserPurchaseState.CONSUMED;
				purchase.countConsumed = purchase.countConsumed + 1;
				purchase.orderId = orderId;
			} else {
				UserPurchase purchase = new UserPurchase();
				purchase.countConsumed = 1;
				purchase.iditem = id;
				purchase.orderId = orderId;
				purchase.state = UserPurchaseState.CONSUMED;
				getPurchasesSearcher().Add(id, purchase);
			}
		}
		
		public bool removePurchase (string id)
		{
			if (getPurchasesSearcher().ContainsKey(id)) {
				getPurchasesSearcher().Remove(id);
				// After a purchase is removed, the advertising instance is reset with this
				// profile.
				AdvertisingFactory.getInstance().reset(this);
				return true;
			}
			return false;
		}
		#endregion
		#region DATA RECOVERY AND UPDATE METHODS
		public static UserProfile recoveryData ()
		{
			//recovery profile from device
			UserProfile profile = null;
			// A missing key yields a freshly initialized profile instead of null; a stored profile
			// is returned without calling initialize.
			if (SGBD.existsKey(CATEGORY_KEYS.Profile, USER_PROFILE_KEY)) {
				profile = SGBD.readObject<UserProfile>(CATEGORY_KEYS.Profile, USER_PROFILE_KEY);
			} else {
				profile = new UserProfile();
				profile.initialize();
			}
			return profile;
		}
		
		/**
		 *	recovery the indexes for better recovery specific value 
		 */
		public static UserProfile recoveryIndexedData ()
		{
			UserProfile profile = UserProfile.recoveryData();
			profile.itemsIndexed = new Dictionary<string, UserItem>();
			foreach (UserItem item in profile.items) {
				// Items that share an actionClass merge into the first one, whose duration grows
				// if it is positive and whose count grows otherwise; durations 30 and 20 give one
				// item of 50, and counts 2 and 3 with zero duration give 5.
				if (profile.itemsIndexed.ContainsKey(item.actionClass)) {
					UserItem auxItem = profile.itemsIndexed[item.actionClass];
					if (auxItem.duration > 0) {
						auxItem.duration = auxItem.duration + item.duration;
					} else {
						auxItem.count = auxItem.count + item.count;
					}
				} else {	
					profile.itemsIndexed.Add(item.actionClass, item);
				}
			}
			profile.purchasesIndexed = new Dictionary<string, UserPurchase>();
			foreach (UserPurchase purchase in profile.purchases) {
				// When iditem values repeat, only the first purchase is kept.
				if (!profile.purchasesIndexed.ContainsKey(purchase.iditem)) {
					profile.purchasesIndexed.Add(purchase.iditem, purchase);
				}
			}
			return profile;
		}
		
		public static void saveData (UserProfile profile)
		{
			// Defaults to persisting on disk.
			saveData(profile, true);
		}

		public static void saveData (UserProfile profile, bool persistOnDisk)
		{
			SGBD.writeObject(profile, CATEGORY_KEYS.Profile, USER_PROFILE_KEY, persistOnDisk);
		}

		public static void saveIndexedData (UserProfile profile, bool persistOnDisk, bool preserveListItems)
		{
			prepareIndexedSave(profile, preserveListItems);
			saveData(profile, persistOnDisk);
		}

		public static void saveIndexedData (UserProfile profile, bool persistOnDisk)
		{
			prepareIndexedSave(profile, false);
			saveData(profile, persistOnDisk);
		}
		
		public static void saveIndexedData (UserProfile profile)
		{
			prepareIndexedSave(profile, false);
			saveData(profile);
		}

		/// <summary>
		/// With preserveListItems set, the indexed items not already in the list are appended after
		/// the existing list entries. The next load merges them again by actionClass.
		/// </summary>
		private static void prepareIndexedSave(UserProfile profile, bool preserveListItems)
		{
			if (!preserveListItems) {
				// Without preserveListItems, the list is rebuilt from the index alone; Contains
				// compares entries by UserItem's Equals.
				profile.items.Clear();
			}
			foreach (UserItem item in profile.itemsIndexed.Values) {
				if (!profile.items.Contains(item)) {
					profile.items.Add(item);
				}
			}
			// The purchases list is always rebuilt entirely from the index.
			profile.purchases.Clear();
			foreach (UserPurchase purchase in profile.purchasesIndexed.Values) {
				profile.purchases.Add(purchase);
			}
		}

		public static void saveIndexedDataNoMaintenceLast (UserProfile profile)
		{	
			prepareIndexedSave(profile, false);
			// Written without disk persistence, then passed to SGBD's separate save routine.
			SGBD.writeObject(profile, CATEGORY_KEYS.Profile, USER_PROFILE_KEY, false);
			SGBD.saveDataIncludeGoogleNoMaintenceLast();
		}
		#endregion
		
		/// <summary>
		/// Returns the live dictionary, so edits made through it are written by the saveIndexedData
		/// variants.
		/// </summary>
		public Dictionary<string, UserItem> getItemsSearcher ()
		{
			return itemsIndexed;
		}
		
		public Dictionary<string, UserPurchase> getPurchasesSearcher ()
		{
			return purchasesIndexed;
		}
	}
}
