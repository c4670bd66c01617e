/*
 * Wraps Unity's Debug.Log so messages are printed only while the static output flag is true; it
 * starts false.
 */
using UnityEngine;

public static class MyDebug {

	public static bool output = false;

	public static void Log(object message)
	{
		if (!IsEnable()) return;
		UnityEngine.Debug.Log(message);
	}

	public static void Log(object message, Object context)
	{
		if (!IsEnable()) return;
		UnityEngine.Debug.Log(message, context);
	}

	static bool IsEnable()
	{
		return output;
	}
}
