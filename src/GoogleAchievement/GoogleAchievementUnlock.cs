/*
 * Stores the ids of achievements unlocked on Google and persists them through SGBD under one
 * Google-category key. recoveryData loads the stored object, or returns an empty one when the key
 * is absent. addAchievement appends each id once, and saveData writes the whole list back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleAchievement
{
	public class GoogleAchievementUnlock: SerializeMetadata
	{
		public List<string> ids;

		public GoogleAchievementUnlock ()
		{
			ids=new List<string>();
		}

		/// <summary>
		/// Adds and logs only ids that are not already present, so repeated unlocks of one id leave
		/// the list unchanged.
		/// </summary>
		public void addAchievement(string id)
		{
			if(!hasAchievement(id))
			{
				ids.Add(id);
				DEBUG_LOG.PUT_MESSAGE(id + " CONCLUDED");
			}


		}

		/// <summary>
		/// Does a linear scan with string equality, so its cost grows with the number of stored
		/// ids.
		/// </summary>
		public bool hasAchievement(string id)
		{
			foreach(string d in ids)
			{
				if(d.Equals(id))
				{
					return true;
				}
			}

			return false;
		}

		public int getCountAchievements()
		{
			return ids.Count;
		}

		public static GoogleAchievementUnlock recoveryData()
		{
	
			GoogleAchievementUnlock result=null;

			if(SGBD.existsKey(CATEGORY_KEYS.Google,DataBaseKeys.GOOGLE_ACHIEVEMENTS_UNLOCKED))
			{
				result = SGBD.readObject<GoogleAchievementUnlock>(CATEGORY_KEYS.Google,DataBaseKeys.GOOGLE_ACHIEVEMENTS_UNLOCKED);
			}
			else
			{
				result=new GoogleAchievementUnlock();
			}
			return result;
		}

			public static void saveData(GoogleAchievementUnlock gau)
		{
			SGBD.writeObject(gau,CATEGORY_KEYS.Google,DataBaseKeys.GOOGLE_ACHIEVEMENTS_UNLOCKED,false);

			DEBUG_LOG.PUT_MESSAGE("GoogleAchievementUnlock saved");
		}
		

	}

}
