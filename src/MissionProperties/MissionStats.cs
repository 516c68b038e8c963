using UnityEngine;
using System.Collections.Generic;

namespace MissionProperties
{
	/// <summary>
	/// Persisted progress for one mission, stored in the Profile category under the mission type
	/// name.
	/// </summary>
	public class MissionStats :SerializeMetadata
	{
		public byte missionStatus; //0= nao concluida, 1= concluida
		public byte[] secundaryObjectives; // objetivas secundarias indexadas
		public byte highStarsPontuation;
		public List<string> concludeAssignment;
		public MissionTypes myType;

		public MissionStats()
		{
			// Holds room for only 4 secondary objectives. An index of 4 or more throws.
			this.secundaryObjectives = new byte[4];
			this.concludeAssignment = new List<string>();
		}

		public static void saveMissionStats(MissionTypes type, MissionStats stats) 
		{
			saveMissionStats(type, stats, true);
		}

		public static void saveMissionStats(MissionTypes type, MissionStats stats, bool persistOnDisk) 
		{
			SGBD.writeObject(stats, CATEGORY_KEYS.Profile, type.ToString(), persistOnDisk);
		}
		
		public static MissionStats loadMissionStats(MissionTypes type) 
		{
			MissionStats st;

			if (SGBD.existsKey(CATEGORY_KEYS.Profile, type.ToString())) 
			{
				// A record that was saved before keeps the arrays it was saved with, so its size
				// may differ from 4.
				st = SGBD.readObject<MissionStats>(CATEGORY_KEYS.Profile, type.ToString());
			}
			else
			{
				st = new MissionStats();
			}

			// The type is always overwritten with the requested key, whatever was stored.
			st.setType(type);
			
			return st;
		}


		#region helpFunctions
		
		//metodo que conclui o a missiona atual
		public void concludedMission()
		{
			this.missionStatus = 1;
		}
		
		//retorna se a missao foi concluida
		public bool isConcluded()
		{
			return this.missionStatus > 0;
		}
		
		//marca a objetiva secundaria como concluida
		public void concludedSecundaryObjective(int index)
		{
			this.secundaryObjectives [index] = 1;
		}
		
		//retorna se a objetiva secundaria foi concluída ou nao
		public bool isConcludedSecundaryObjective(int index)
		{
			return this.secundaryObjectives [index] > 0;
		}

		//determina se a pontuacao de estrelas é maior que a registrada alguma vez para essa missao
		public void registerPontuation(byte stars)
		{
			if (stars > this.highStarsPontuation)
				this.highStarsPontuation = stars;
		}
		
		//retorna a maior pontuacao em estrelas da missao
		public byte getHighPontuation()
		{
			return this.highStarsPontuation;
		}

		//usado para gravar os assignments concluidos
		public void addConcludedAssignment(string key)
		{
			// Duplicates are not checked. Adding the same key twice leaves two entries, which has
			// no effect on lookups.
			this.concludeAssignment.Add(key);
		}

		//verifica se está na lista de concluidos
		public bool isConcludedAssignment(string key)
		{
			for (int i = 0; i < this.concludeAssignment.Count; i++) 
			{
				if((this.concludeAssignment[i] as string) == key)
					return true;
			}
			return false;
		}

		public void setType(MissionTypes type)
		{
			this.myType = type;
		}

		public MissionTypes getMissionType()
		{
			return this.myType;
		}
		
		public override string ToString ()
		{
			// Arrays and lists print their type name here, not their contents.
			return "concluded "+missionStatus+" secundary objectives "+secundaryObjectives.ToString()
				+" high score "+highStarsPontuation+" assignments "+concludeAssignment.ToString();
		}

		#endregion
	}
}
