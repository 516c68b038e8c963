/// <summary>
/// Three values; MAIN_MENU comes first, so it is 0 and the default.
/// </summary>
public enum TypeStoreReturn {
	MAIN_MENU, SELECT_MISSION, LOADING_MISSION
}
