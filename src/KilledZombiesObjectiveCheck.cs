using UnityEngine;

[AddComponentMenu("Check Objectives Mission/Kill Zombies Check Count")]
public class KilledZombiesObjectiveCheck : MonoBehaviour
{
		public int countZombie;
		public int indexObjective;
		/// <summary>
		/// Zero or less means no time limit; otherwise the kill count must be reached before
		/// timePlayed passes this many seconds.
		/// </summary>
		public int maxSecondsObjective = -1;

		private float countTime;
		private readonly float UPDATE_TIME = 1f;

		// Update is called once per frame
		void Update()
		{
				countTime -= Time.deltaTime;
				if (countTime < 0f)
				{
						countTime = UPDATE_TIME;
						if (maxSecondsObjective <= 0)
						{
								if (SceneController.instance.stats.countDeadZoobies >= countZombie)
								{
										MissionObjectives.instance.setFinishedSecundaryObjective(true, indexObjective);
										// Removes only this component, so the objective is
										// reported once.
										Destroy(this);
								}
						}
						else if (SceneController.instance.stats.countDeadZoobies >= countZombie && SceneController.instance.stats.timePlayed < maxSecondsObjective)
						{
								MissionObjectives.instance.setFinishedSecundaryObjective(true, indexObjective);
								Destroy(this);
						}
				}
		}
}
