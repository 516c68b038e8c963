/*
 * On a qualifying entry, flags objective index as finished in MissionObjectives, using the primary
 * list when primaryObjective is true and the secondary list otherwise.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Finished Objective Trigger")]
public class FinishedObjectiveTrigger : TriggerManager {
	public int index;
	public bool primaryObjective = true;

    #region implemented abstract members of TriggerManager

    protected override void triggerEnter(Collider hit) 
    {
		if (primaryObjective) {
			MissionObjectives.instance.setFinishedPrimaryObjective(true, index);
		} else {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, index);
		}
    }

    protected override void initialize ()
    {
    }

    #endregion
}
