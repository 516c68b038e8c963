/// <summary>
/// Three values: Comum is 0, Medio is 1 and Raro is 2.
/// </summary>
public enum levelAppearanceZombie {
	Comum, Medio, Raro
}
