/*
 * Hides the attachment renderers of one weapon model that the player's upgrades do not include.
 * Every frame it refreshes the upgrade data, then switches off each assigned renderer whose
 * upgrade that data lacks.
 */
using UnityEngine;

public class ConstructorWeaponUpgrades : MonoBehaviour {
	public WEAPON_NAMES nameWeapon;
	public Renderer foregrip;
	public Renderer bipod;
	public Renderer sight;
	public Renderer supressor;
	public Renderer flashlight;
	private Fenvario.WeaponData data;
	
	// Use this for initialization
	void Start () {
		data = null;
		updateData ();
		buildWeapon ();
	}

	// Update is called once per frame
	void Update () {
		updateData ();
		buildWeapon ();
	}
	
	/// <summary>
	/// Keeps data non-null for buildWeapon: a bought weapon's data is re-read on every call, while
	/// an unbought one gets a new WeaponData only the first time.
	/// </summary>
	private void updateData(){
		if(StoreBuySystem.getInstance().getInfo(nameWeapon).itBought()){
			data = StoreBuySystem.getInstance().getInfo(nameWeapon).getData();
		}else if(data == null) {
			data = new Fenvario.WeaponData();
		}
	}
	
	private void buildWeapon(){
		if(foregrip != null && foregrip.enabled && !data.existsUpgrade(WEAPON_UPGRADES.Foregrip)){
			foregrip.enabled = false;
		}
		if(bipod != null && bipod.enabled && !data.existsUpgrade(WEAPON_UPGRADES.Suporte)){
			bipod.enabled = false;
		}
		if(sight != null && sight.enabled && !data.existsUpgrade(WEAPON_UPGRADES.Mira)){
			sight.enabled = false;
		}
		if(supressor != null && supressor.enabled && !data.existsUpgrade(WEAPON_UPGRADES.Silenciador)){
			supressor.enabled = false;
		}
		if(flashlight != null && flashlight.enabled && !data.existsUpgrade(WEAPON_UPGRADES.Lanterna)){
			flashlight.enabled = false;
		}
	}
}
