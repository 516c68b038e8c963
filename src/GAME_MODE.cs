/*
 * Three game modes: HISTORY, DEFENSIVE and RUNNER.
 */
using UnityEngine;

public enum GAME_MODE  {
	HISTORY, DEFENSIVE, RUNNER
}
