/*
 * Three spawn point strategies: static points, player points or random points.
 */
using UnityEngine;

public enum SpawnModes  {
	StaticPoints,PlayerPoints,RandomPoints
}
