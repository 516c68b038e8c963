/*
 * Holds per-weapon damage tables keyed by object tag, one for bullets and one for the weapons
 * listed under listWhiteWeapon. Both are filled in Awake from UPGRADE_BONUS and published through
 * the static listBulletReference. Upgrades add to the stored base value, and every read multiplies
 * by the current damage coefficient from SceneController, so the coefficient is applied when the
 * value is read rather than stored. A single flag lets one caller at a time claim the
 * zombie-damage lock until it is released.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletList : MonoBehaviour {
	public static BulletList listBulletReference;
	private Dictionary<string,float> listBullet;
	private Dictionary<string,float> listWhiteWeapon;

	private bool alreadyExistsZombieTakeDamageWithWitheWeapon;

	// Use this for initialization
	void Awake () {

		// Set in Awake so other scripts can reach the tables from their own Start; both
		// dictionaries are filled before any Start runs.
		BulletList.listBulletReference = this;
		initializeListBullet();
		initializeWhiteWeaponList();
	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public bool isExistsListBulle(string key)
	{
		return this.listBullet.ContainsKey(key);
	}

	public float getValueListBullet(string key)
	{
		// Example: a stored value of 10 with a coefficient of 1.5 returns 15. A key not in the
		// table throws KeyNotFoundException, so callers check isExistsListBulle first.
		return this.listBullet[key] * SceneController.instance.stats.getEffectiveCoeficientDamage();
	}

	public bool isExistsListWhiteWeapon(string key)
	{
		return this.listWhiteWeapon.ContainsKey(key);
	}

	public float getValueListWhiteWeapon(string key)
	{
		return this.listWhiteWeapon[key] * SceneController.instance.stats.getEffectiveCoeficientDamage();
	}


	private void initializeListBullet()
	{
		this.listBullet = new Dictionary<string,float>();

		this.listBullet.Add("Bala_5.56",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.M4));
		this.listBullet.Add("Beretta",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Beretta));
		this.listBullet.Add("Ak47",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.AK_47));
		this.listBullet.Add("auga3",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.AUG_A3));
		this.listBullet.Add("caracalF",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Caracal_F));
		this.listBullet.Add("Desert_Eagle",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Desert_Eagle));
		this.listBullet.Add("Desert_Eagle_Gold",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Desert_Eagle_Gold));
		this.listBullet.Add("fnfal",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.FN_FAL));
		this.listBullet.Add("g36c",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.G36C));
		this.listBullet.Add("glockg25",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Glock_G25));
		this.listBullet.Add("mp5",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.MP5));
		this.listBullet.Add("revolver_python",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Revolver_Python));
		this.listBullet.Add("Uzi",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Uzi));
		this.listBullet.Add("Bala_M5",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.M5));
	}

	private void initializeWhiteWeaponList()
	{
		this.listWhiteWeapon = new Dictionary<string,float>();
		this.listWhiteWeapon.Add("FacaCaca",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Faca));
		this.listWhiteWeapon.Add("Facao",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Facao));
		this.listWhiteWeapon.Add("Bastao_Baseball",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Bastao_Baseball));
		this.listWhiteWeapon.Add("Bastao_Baseball_Espinho",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Bastao_Baseball_Espinhos));
		this.listWhiteWeapon.Add("Espada_Ninja",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Espada));
		this.listWhiteWeapon.Add("Machado",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Machado));
		this.listWhiteWeapon.Add("Taco_Golfe",UPGRADE_BONUS.getDamageWeapon(WEAPON_NAMES.Taco_Golfe));
	}

	/*
	 * Adiciona efeito de habilidade na listBullet, sendo premissao para atualizao
	 */
	public void addUpgradeBullet(string tag, float efficiency)
	{
		Debug.Log("old dano " + listBullet[tag]);

		// The indexer read throws for an unknown tag. The increment is added to the unscaled base,
		// so a base of 10 plus 2, with a coefficient of 1.5, later reads as 18.
		this.listBullet[tag] =  this.listBullet[tag] + efficiency;

		Debug.Log("new dano " + listBullet[tag]);
	}

	public void addUpgradeWhite(string tag, float efficiency)
	{
		Debug.Log("old dano " + listWhiteWeapon[tag]);

		this.listWhiteWeapon[tag] =  this.listWhiteWeapon[tag] + efficiency;

		Debug.Log("new dano " + listWhiteWeapon[tag]);
	}

	public bool lockZombieDamageWitheWeapon()
	{
		// Returns true only to the first caller after a release; later calls get false until
		// releaseZombieDamageWitheWeapon clears the flag.
		if(this.alreadyExistsZombieTakeDamageWithWitheWeapon)
			return false;

		this.alreadyExistsZombieTakeDamageWithWitheWeapon = true;

		return true;
	}

	public void releaseZombieDamageWitheWeapon()
	{
		this.alreadyExistsZombieTakeDamageWithWitheWeapon = false;

	}

}
