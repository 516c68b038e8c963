/*
 * The three possible results reported after a video is watched.
 */
using UnityEngine;



public enum ResulWatchedVideo  {

	SUCCESFULL, SKIPED, FAILED
}
