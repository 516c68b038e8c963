/*
 * Deals distance-tiered damage to tagged objects that touch this explosion's trigger during a
 * short window after it appears. Start caches the collider, and Update turns it off once
 * timeDamage seconds have passed, so OnTriggerEnter can fire only during that window. Each hit
 * picks a receiver by tag, and getDamagePerArea picks the amount by distance band.
 */
using UnityEngine;

public class ExplosionDamage : MonoBehaviour {
	public float damage = 190f;
	public float timeDamage = 0.5f;
	public float area;
	public float maxDamageArea;
	public float mediumDamageArea;
	public float mediumDamageAreaCoeficient;
	public float minDamageAreaCoeficient;
	public float playerCoeficient;
	public bool damagePlayer;
	public string playerTag;
	public string zombieTag;
	public string carTag;
	public string dinamicBlockTag = "RoadBlock";
	public GameObject bloodExplosion;

	private float countTime;
	private Collider myCollider;

	// Use this for initialization
	void Start () {
		myCollider = GetComponent<Collider> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Once the collider is off, countTime stops growing, so after this point the check costs
		// nothing.
		if (countTime >= timeDamage) {
			myCollider.enabled = false;
		} else {
			countTime += Time.deltaTime;
		}
	}

	public void OnTriggerEnter(Collider obj){

		// The tags are checked in order and the first match wins, so an object is damaged at most
		// once per entry.
		if (obj.tag.Equals (zombieTag)) {
			ZumbiController zombie = obj.gameObject.GetComponent<ZumbiController>();
			
			if(zombie != null){
				zombie.explosionDamage(getDamagePerArea (obj.transform.position), bloodExplosion, 0.4f);
			}
		} else if (obj.tag.Equals (playerTag) && damagePlayer) {
			// The player's damage uses the shared player reference position, not the collider's
			// position. It is scaled by playerCoeficient and applies only when damagePlayer is
			// set.
			CharacterLifeController.lifeCharacterReference.decLife (getDamagePerArea (PlayerPrincipalReference.PlayerTransformReference.position) * playerCoeficient);
		} else if (obj.tag.Equals (carTag)) {
			ExplosionCar carExplosion = obj.gameObject.GetComponent<ExplosionCar>();

			if(carExplosion != null){
				carExplosion.decLife(getDamagePerArea (obj.transform.position));
			}
		} else if (obj.tag.Equals(dinamicBlockTag)) {
			BarrierController barrier = obj.GetComponent<BarrierController>();
			
			if(barrier != null){
				barrier.decLifeExplosion(getDamagePerArea (obj.transform.position));
			}
		}
	}

	/// <summary>
	/// The bands are fractions of area. For example, with area 10, maxDamageArea 0.3 and
	/// mediumDamageArea 0.4, a distance under 3 gives the full 190. A distance under 7 gives 190 ×
	/// mediumDamageAreaCoeficient, and anything farther gives 190 × minDamageAreaCoeficient.
	/// </summary>
	private float getDamagePerArea(Vector3 position){
		
		float length = Vector3.Distance (transform.position, position);
		
		if (length < (area * maxDamageArea)) {
			return damage;
		} else if (length < (area * (maxDamageArea + mediumDamageArea))) {
			return damage * mediumDamageAreaCoeficient;
		} else {
			return damage * minDamageAreaCoeficient;
		}
	}
}
