/*
 * Marks secondary objective 2 finished when dieObject is called; the start and update hooks do
 * nothing.
 */
using UnityEngine;

public class ZombieStatueCheckObjectiveMission8 : IDestroyableEvents
{
		public void startObject()
		{

		}

		public void updateObject()
		{

		}

		public void dieObject()
		{
				MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
		}
}
