/*
 * Holds shared constants: tag strings and the scene build indexes that menus pass to the loaders.
 * It also holds a one-slot mailbox for handing an object from one scene to the next.
 */
using System;

namespace TagUtils {
	public static class GameTags {
		public static string PLAYER = "Player";
		public static string STATS_ITEMS_VIEW_SLOT = "StatsItemsViewSlots";
		public static string OBJECT_ZOMBIE_NO_COLLIDER = "ObjectNoColisionZombie";
	}

	public static class SceneMessages {		
		/// <summary>
		/// Static, so it survives scene loads. Each setMessage overwrites any message not yet read.
		/// </summary>
		private static System.Object data;
		
		public static void setMessage(System.Object message) {
			data = message;
			
		}
		
		/// <summary>
		/// Reading clears the slot: after setMessage(X), the first get returns X and the next
		/// returns null.
		/// </summary>
		public static object getMessage() {
			System.Object returnObject = data;
			data = null;
			return returnObject;
		}
		
	}
	
	/// <summary>
	/// Scene build indexes, stored as bytes, so 0..255.
	/// </summary>
	public static class SceneIndexes {	
		public static readonly byte MAIN_MENU = 1;	
		public static readonly byte STORE_MENU = 2;
		public static readonly byte GAME_RESULTS = 4;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_ONE = 8;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_TWO = 10;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_THREE = 11;	
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_FOUR = 12;	
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_FIVE = 13;	
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_SIX= 14;	
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_SEVEN = 15;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_EIGHT = 16;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_NINE = 17;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_TEN = 18;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_ELEVEN = 19;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_TWELVE = 20;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_THIRTEEN = 21;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_FOURTEEN = 22;		
		public static readonly byte INGRIVILLE_HISTORY_EPISODE_FIFTEEN = 23;

		/// <summary>
		/// 9 sits between the first two history episodes, which run 8, then 10 to 23.
		/// </summary>
		public static readonly byte TUTORIAL_SCENE = 9;
		public static readonly byte TESTE_SCENE_OBVAVEX = 24;
		public static readonly byte DEFENSIVE_TEST = 33;

		/// <summary>
		/// Shares 27 with INGRIVILLE_DEFENSIVE_MISSION_THREE, so both load the same scene.
		/// </summary>
		public static readonly byte SELECT_MISSION = 27;

		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_ONE = 25;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_TWO = 26;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_THREE = 27;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_FOUR = 28;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_FIVE = 29;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_SIX = 30;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_SEVEN = 31;
		public static readonly byte INGRIVILLE_DEFENSIVE_MISSION_EIGHT = 32;
	}
}
