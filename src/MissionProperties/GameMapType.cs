/*
 * Map choices for a mission: Ingriville at 0 and Big_Rocke at 1.
 */
namespace MissionProperties
{
	public enum GameMapType
	{
		Ingriville, Big_Rocke
	}
}
