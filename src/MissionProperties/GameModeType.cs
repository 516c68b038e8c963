/*
 * Mode choices for a mission: History at 0 and Defensive at 1.
 */
namespace MissionProperties
{
	public enum GameModeType
	{
		History, Defensive
	}
}
