using UnityEngine;

namespace Billing
{
	/// <summary>
	/// Product ids queried from the Google Play store. Every id must also appear in exactly one of
	/// CONSUMABLE_ITEMS or NON_CONSUMABLE_ITEMS.
	/// </summary>
	public static class Items
	{
		/// <summary>
		/// The app name.
		/// </summary>
		public static readonly string APP_NAME = "World of Zombies";
		/// <summary>
		/// The gold_10000 item.
		/// </summary>
		public static readonly string GOLD_10000 = "gold_10000";
		
		/// <summary>
		/// The gold_20000 item.
		/// </summary>
		public static readonly string GOLD_20000 = "gold_20000";
		/// <summary>
		/// The gold_35000 item.
		/// </summary>
		public static readonly string GOLD_35000 = "gold_35000";
		/// <summary>
		/// The gold_50000 item.
		/// </summary>
		public static readonly string GOLD_50000 = "gold_50000";
		/// <summary>
		/// The gold_75000 item.
		/// </summary>
		public static readonly string GOLD_75000 = "gold_75000";
		/// <summary>
		/// The gold_100000 item.
		/// </summary>
		public static readonly string GOLD_100000 = "gold_100000";
		/// <summary>
		/// The gold_150000 item.
		/// </summary>
		public static readonly string GOLD_150000 = "gold_150000";
		/// <summary>
		/// The gold_200000 item.
		/// </summary>
		public static readonly string GOLD_200000 = "gold_200000";
		/// <summary>
		/// The gold_250000 item.
		/// </summary>
		public static readonly string GOLD_250000 = "gold_250000";
		/// <summary>
		/// The gold_500000 item.
		/// </summary>
		public static readonly string GOLD_500000 = "gold_500000";
		
		/// <summary>
		/// The learning kit item.
		/// </summary>
		public static readonly string LEARN_KIT = "learning_kit";
		/// <summary>
		/// The runner kit item.
		/// </summary>
		public static readonly string RUNNER_KIT = "runner_kit";
		/// <summary>
		/// The investment kit item.
		/// </summary>
		public static readonly string INVESTMENT_KIT = "investment_kit";
		/// <summary>
		/// The medic kit item.
		/// </summary>
		public static readonly string MEDIC_KIT = "medic_kit";
		/// <summary>
		/// The defensive kit item.
		/// </summary>
		public static readonly string DEFENSIVE_KIT = "defensive_kit";
		/// <summary>
		/// The remover ads item.
		/// </summary>
		public static readonly string REMOVE_ADS = "remove_ads";

		/// <summary>
		/// The remove ads 100000.
		/// </summary>
		public static readonly string REMOVE_ADS_100000 = "remove_ads_100000";
		/// <summary>
		/// The remover ads 20000.
		/// </summary>
		public static readonly string REMOVE_ADS_20000 = "remove_ads_20000";
		
		/// <summary>
		/// The query items array.
		/// </summary>
		public static readonly string[] QUERY_ITEMS = 
		{
			GOLD_10000,
			GOLD_20000,
			GOLD_35000,
			GOLD_50000,
			GOLD_75000,
			GOLD_100000,
			GOLD_150000,
			GOLD_200000,
			GOLD_250000,
			GOLD_500000,
			LEARN_KIT,
			RUNNER_KIT,
			INVESTMENT_KIT,
			MEDIC_KIT,
			DEFENSIVE_KIT,
			REMOVE_ADS,
			REMOVE_ADS_20000,
			REMOVE_ADS_100000
		};
		/// <summary>
		/// The non-consumable items array.
		/// </summary>
		public static readonly string[] NON_CONSUMABLE_ITEMS = 
		{
			REMOVE_ADS
			,REMOVE_ADS_100000,
			REMOVE_ADS_20000
		};
		/// <summary>
		/// The consumable items array.
		/// </summary>
		public static readonly string[] CONSUMABLE_ITEMS = 
		{
			GOLD_10000,
			GOLD_20000,
			GOLD_35000,
			GOLD_50000,
			GOLD_75000,
			GOLD_100000,
			GOLD_150000,
			GOLD_200000,
			GOLD_250000,
			GOLD_500000,
			LEARN_KIT,
			RUNNER_KIT,
			INVESTMENT_KIT,
			MEDIC_KIT,
			DEFENSIVE_KIT
		};
		
		/// <summary>
		/// Determines if the item is consumable
		/// </summary>
		/// <returns>
		/// <c>true</c> if the item is consumable; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='id'>
		/// Identifier.
		/// </param>
		public static bool isItemConsumable(string id)
		{
			for (int i = 0; i < CONSUMABLE_ITEMS.Length; i++)
			{
				if (CONSUMABLE_ITEMS[i] == id)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Determines if the item is non-consumable
		/// </summary>
		/// <returns>
		/// <c>true</c> if the item is non-consumable; otherwise, <c>false</c>.
		/// </returns>
		/// <param name='id'>
		/// Identifier.
		/// </param>
		public static bool isItemNonConsumable(string id)
		{
			for (int i = 0; i < NON_CONSUMABLE_ITEMS.Length; i++)
			{
				if (NON_CONSUMABLE_ITEMS[i] == id)
				{
					return true;
				}
			}
			return false;
		}
	}
}
