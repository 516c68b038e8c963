/*
 * Scores the mission when onEnter is called. It marks the mission finished, sets secondary
 * objective 0 if the gap between timePlayed and maxSecondsToFinalizeScene is at least
 * secondsObjective (360), and sets objective 1 when comparisonFloatValues matches 100 against life
 * with tolerance 0.1f. The remaining members are empty.
 */
using UnityEngine;

public class ObjectivesFinishedMissionEvent : TriggerEvents
{
    public readonly float secondsObjective = 360;

    public void onEnter(Collider hit)
    {
        MissionObjectives.instance.finishedMission();
        float tempo = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
        if (tempo >= secondsObjective)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 0);
        }
        if (UtilsClass.comparisonFloatValues(100, SceneController.instance.stats.life, 0.1f))
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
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
