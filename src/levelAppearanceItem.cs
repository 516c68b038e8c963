/// <summary>
/// Thirteen appearance levels, numbered 0 to 12 in listed order.
/// </summary>
public enum levelAppearanceItem {
	Muito_Comum, Comum, Pouco_Comum, Mediano, Acima_Do_Normal, Alto, Muito_Alto, Raro, Muito_Raro, Extremamente_Raro, Rarissimo, Extremamente_Rarissimo, Absurdamente_Rarissimo
}
