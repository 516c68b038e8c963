/// <summary>
/// Three weapon types; Primary is 0 and the enum default.
/// </summary>
public enum WEAPON_TYPE {
	Primary, Secundary, White
}
