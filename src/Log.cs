/*
 * Log.e prints its message through Debug.Log, not Debug.LogError.
 */
using UnityEngine;

public class Log
{
	public static void e(string message)
	{
		Debug.Log(message);
	}
}
