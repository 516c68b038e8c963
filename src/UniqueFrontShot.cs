/*
 * Casts a single ray from the given position along the given direction, up to the range set by
 * configure. It passes damage, scaled by the scene's effective damage coefficient, to every
 * IShotable component on the object hit.
 */
using UnityEngine;

public class UniqueFrontShot : IShotManager {

    float shotDamage = 0;
    float rangeShot = 0;

    public UniqueFrontShot()
    {
    }

    public void configure(float damage, float rangeShot)
    {
        shotDamage = damage;
        this.rangeShot = rangeShot;
    }

    public void shot(Vector3 direction, Vector3 position)
    {
        RaycastHit hit;

        bool hitted = Physics.Raycast(position, direction, out hit, rangeShot);

        if (hitted)
        {
            //damage and another methods 
            IShotable[] sts = hit.collider.gameObject.GetComponents<IShotable>();
			
			if(sts != null) {
	            for (int i = 0; i < sts.Length; i++)
	            {
	                sts[i].onHit(shotDamage * SceneController.instance.stats.getEffectiveCoeficientDamage(), hit.point, direction);
	            }
			}
        }
        
    }
}
