/*
 * Scores the mission when onEnter is called. It marks the mission finished, sets secondary
 * objective 1 if the gap between timePlayed and maxSecondsToFinalizeScene is at least 300 seconds,
 * and sets objective 2 if no bullet was fired. hit is not examined, and the other TriggerEvents
 * members do nothing.
 */
using UnityEngine;

public class CheckObjectivesMissionFourteen : TriggerEvents {

    readonly float timeObjective = 300;

    #region implemented abstract members of TriggerEvents

    public void onEnter(Collider hit)
    {
        MissionObjectives.instance.finishedMission();
        float tempo = UtilsClass.Abs(SceneController.instance.stats.timePlayed - SceneController.instance.maxSecondsToFinalizeScene);
        if (tempo >= timeObjective)
        {
            MissionObjectives.instance.setFinishedSecundaryObjective(true, 1);
        }

        if(SceneController.instance.stats.countBulletsFired == 0)
        {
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
