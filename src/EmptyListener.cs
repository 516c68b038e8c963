/*
 * A BasicListener whose two notify overloads do nothing.
 */
using UnityEngine;

public class EmptyListener : BasicListener
{
	#region BasicListener implementation

	public void notify ()
	{
	}

	public void notify (string message)
	{
	}

	#endregion
}
