/// <summary>
/// Bundles one weapon's stored data with its possible upgrades and weapon information, all built in
/// the constructor from the weapon name and the data returned by RECOVERY_WEAPON_DATA.
/// </summary>
public class StoreWeaponInformation
{
//ATRIBUTOS
	private Fenvario.WeaponData data;
	private WEAPON_NAMES nameWeapon;
	private JALDETO.WeaponPossibleUpgrades upgradesPossibles;
	private JALDETO.WeaponInformation infoWeapon;
	
//CONSTRUCTORES
	public StoreWeaponInformation(WEAPON_NAMES name)
	{
		nameWeapon = name;
		data = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(name);
		upgradesPossibles = new JALDETO.WeaponPossibleUpgrades(nameWeapon);
		infoWeapon = new JALDETO.WeaponInformation(data,nameWeapon);
	}
	
//MÉTODOS
	public JALDETO.WeaponPossibleUpgrades getPossibleUpgrade()
	{
		return upgradesPossibles;
	}

	public JALDETO.WeaponInformation getWeaponInformation()
	{
		return infoWeapon;
	}
	
	public WEAPON_NAMES getNameWeapon()
	{
		return nameWeapon;
	}
	
	public Fenvario.WeaponData getData()
	{
		return data;
	}
	
	/// <summary>
	/// A weapon counts as bought exactly when its recovered data is not null.
	/// </summary>
	public bool itBought()
	{
		return(data != null);
	}
				
	
}
