/*
 * Fires a fan of eight raycasts over a 70-degree arc on the horizontal XZ plane. It damages every
 * IShotable component on each object a ray hits. configure must run before shot, because it stores
 * the damage and range and derives the start offset and step angle that shot uses.
 */
using UnityEngine;

public class AngleShot : IShotManager {

    float shotDamage = 0;
    float rangeShot = 0;

    readonly int countGenerateBullets = 8;
    readonly float angleRangeShot = 70f;

    float halfAngleRange = 0;
    float incrementAngleRange = 0;

	public AngleShot ()
	{

	}

    public void configure(float damage, float rangeShot)
    {
        shotDamage = damage;
        this.rangeShot = rangeShot;

        halfAngleRange = angleRangeShot / 2;
        // With 70 degrees and 8 rays the step is 8.75. For a direction at angle 0 the rays go out
        // at -35, -26.25 and so on up to 26.25, where angle 0 points along +Z and 90 along +X.
        incrementAngleRange = angleRangeShot / countGenerateBullets;
    }

    public void shot(Vector3 direction, Vector3 position)
    {
        float angleRange = UtilsClass.getAngleXZ(Vector3.zero, direction);

        angleRange -= halfAngleRange;

        RaycastHit hit;

        for (int i = 0; i < countGenerateBullets; i++)
        {
            Vector3 forwardX = new Vector3(Mathf.Sin(angleRange * Mathf.Deg2Rad), 0, Mathf.Cos(angleRange * Mathf.Deg2Rad));

            bool hitted = Physics.Raycast(position, forwardX, out hit, rangeShot);

            if (hitted)
            {
                //damage and another methods 
                IShotable[] sts = hit.collider.gameObject.GetComponents<IShotable>();
                
                if(sts != null) {
                    for (int j = 0; j < sts.Length; j++)
                    {
                        sts[j].onHit(shotDamage * SceneController.instance.stats.getEffectiveCoeficientDamage(), hit.point, forwardX);
                    }
                }

            }

            angleRange += incrementAngleRange;

        }
    }

}
