using System.Runtime.CompilerServices;
using System;
using UnityEngine;

public class DEBUG_LOG
{
    // arquivo para efetuar todos os logs de debug em um único lugar
	
	static private readonly bool LOG_ENABLE = false;

	/// <summary>
	/// Writes to the Unity log only when LOG_ENABLE is true; currently it is false, so nothing is
	/// logged.
	/// </summary>
	public static void PUT_MESSAGE(String a)
	{
		if(LOG_ENABLE == true){
			Debug.Log (a);
		}
	}
}
