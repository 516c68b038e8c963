// TESTE is 0: a game version id of 0 blocks reward videos and test builds show no ads.
public enum VERSION_ID {
	TESTE, PUBLISHED
}
