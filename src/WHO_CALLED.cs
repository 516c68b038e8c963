/// <summary>
/// Two values: SPLASH is 0 and the default, and MAIN_MENU is 1.
/// </summary>
public enum WHO_CALLED {
	SPLASH, MAIN_MENU
}
