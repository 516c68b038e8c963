/*
 * When dieObject fires, marks secondary objective 3 finished and shows a translated guide dialog
 * with no listener; the start and update hooks are empty.
 */
using UnityEngine;

public class ZombieStatueCheckObjective : IDestroyableEvents {

    #region implemented abstract members of IDestroyableEvents

    public void startObject()
    {
        
    }

    public void updateObject()
    {
        
    }

    public void dieObject()
    {
        MissionObjectives.instance.setFinishedSecundaryObjective(true, 3);
        DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_Destroyed_The_Zombie_Estatue), null);
    }
    #endregion
}
