/*
 * Waits for the barrier object to be destroyed, then releases a group of zombies. Each frame
 * Update checks barrier for null. Once it is, each ZumbiController found under this object in
 * Start and each one in staticControllers is optionally activated and allowed to attack, an
 * optional guide dialog is shown, and the component removes itself.
 */
using UnityEngine;

public class BarrierDestroyZombieActivate : MonoBehaviour {

    public GameObject barrier;
    public ZumbiController[] staticControllers;
    public bool activityObject;
    public bool setCanAttack = true;
    public TRANSLATABLE_TERMS term;
    public bool showGuide;
    ZumbiController [] controllers;

    void Start()
    {
           // The true argument includes inactive children, so zombies that start switched off can
           // still be turned on when activityObject is set.
           controllers = GetComponentsInChildren<ZumbiController>(true);
    }
    void Update()
    {
        if(barrier == null)
        {
            for(int i = 0; i < controllers.Length; i++)
            {
                if (activityObject)
                {
                    controllers[i].gameObject.SetActive(true);
                }

                if (setCanAttack)
                {
                    controllers[i].canAttack(true);
                }
            }
            for(int i = 0; i < staticControllers.Length; i++)
            {
                if (activityObject)
                {
                    staticControllers[i].gameObject.SetActive(true);
                }

                if (setCanAttack)
                {
                    staticControllers[i].canAttack(true);
                }
            }

            if (showGuide)
            {
                DIALOG_BOX.SHOW_GUIDE_DIALOG(TranslatorFactory.getTranslater().getTerm(term), null);
            }
            // Only this component is removed, so the release happens once and the GameObject
            // stays.
            Destroy(this);
        }
    }
}
