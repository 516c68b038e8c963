/// <summary>
/// Twelve upgrade values, numbered 0 to 11 in listed order.
/// </summary>
public enum WEAPON_UPGRADES {
	Upgrade_I, Upgrade_II, Upgrade_III, Upgrade_IV, Upgrade_V, Foregrip, Lanterna, Mira, Suporte, Silenciador, Bullets_I, Bullets_II
}
