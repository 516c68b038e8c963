/// <summary>
/// Twenty-one weapon names, numbered 0 to 20 in listed order.
/// </summary>
public enum WEAPON_NAMES {
	AK_47, M4, MP5, AUG_A3, FN_FAL, G36C, M5,
	Beretta, Caracal_F, Desert_Eagle, Desert_Eagle_Gold, Glock_G25, Revolver_Python, Uzi,
	Bastao_Baseball, Bastao_Baseball_Espinhos, Espada, Faca, Facao, Machado, Taco_Golfe
}
