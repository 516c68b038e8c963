/*
 * Marks mission objective indexObjective as finished when a tagged collider enters, in the primary
 * or secondary list according to isPrimaryObjective.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Finish Objective")]
public class FinishObjective : TriggerManager {
    public int indexObjective;
	public bool isPrimaryObjective = true;

    #region implemented abstract members of TriggerManager

    protected override void initialize ()
    {
    }

    /// <summary>
    /// Matches the base default, so oneHit still destroys as configured.
    /// </summary>
    protected override bool canDestroy ()
    {
        return true;
    }

    protected override void triggerEnter(Collider hit) 
    {
		if (isPrimaryObjective) {
			MissionObjectives.instance.setFinishedPrimaryObjective(true, indexObjective);
		} else {
			MissionObjectives.instance.setFinishedSecundaryObjective(true, indexObjective);
		}
    }

    #endregion
}
