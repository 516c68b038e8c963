using UnityEngine;

/// <summary>
/// When the destroyable object dies, marks secondary objective 1 finished. The start and update
/// hooks do nothing.
/// </summary>
public class ZombieStatueListenerMissionSix : IDestroyableEvents {
	public void startObject(){
	}

	public void updateObject(){
	}

	public void dieObject(){
		MissionObjectives.instance.setFinishedSecundaryObjective (true, 1);
	}
}
