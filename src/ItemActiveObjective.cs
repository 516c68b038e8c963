/*
 * Marks one objective finished when a collider tagged hitTag enters the trigger;
 * isPrimaryObjective picks the list and indexObjective the slot.
 */
using UnityEngine;

public class ItemActiveObjective : MonoBehaviour {

    public string hitTag;
    public TRANSLATABLE_TERMS term;
    public int indexObjective ;
    public bool isPrimaryObjective;

    void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == hitTag)
        {
            if (isPrimaryObjective)
            {
                MissionObjectives.instance.setFinishedPrimaryObjective(true, indexObjective);
            }
            else
            {
                MissionObjectives.instance.setFinishedSecundaryObjective(true, indexObjective);
            }
            // Removing only this component makes later entries do nothing.
            Destroy(this);
        }
    }
}
