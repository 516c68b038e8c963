/*
 * Four stat kinds: life, gold, score and killed zombies.
 */
using UnityEngine;

public enum StatsType  {
	LIFE, GOLD, SCORE, KILLED_ZOMBIES
}
