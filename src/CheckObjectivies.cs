/*
 * Scores the mission when onEnter is called. It marks the mission finished, sets secondary
 * objective 0 if the gap between timePlayed and maxSecondsToFinalizeScene is at least 360 seconds,
 * and sets objective 2 when comparisonFloatValues with tolerance 0.1f matches life against 100.
 * hit is not examined, and the other TriggerEvents members are empty.
 */
using UnityEngine;

public class CheckObjectivies : TriggerEvents {

    readonly float timeObjective = 360;

    #region implemented abstract members of TriggerEvents

    public void onEnter(Collider hit)
    {
        MissionObjectives.instance.finishedMission();
        float tempo = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
        if (tempo >= timeObjective)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }
        if(UtilsClass.comparisonFloatValues(SceneController.instance.stats.life, 100, 0.1f)){
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 2);
        }
    }

    public void onExit(Collider hit)
    {
       
    }

    public void onStart()
    {
        
    }

    public void onAwake()
    {
        
    }
    #endregion

    public void onGuideCreate()
    {
    }

    public void onGuideClose()
    {
    }

    public void onGuideNext()
    {
    }
}
