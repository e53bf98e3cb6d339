/*
 * Logging wrapper in which Log and every LogWarning overload are empty, while LogError and
 * LogException forward to Unity's Debug, so only errors and exceptions reach the console.
 */
using System;
using UnityEngine;

public class DebugLath
{
	public static void Log(object message)
	{
	}

	public static void LogWarning(object message)
	{
	}

	public static void LogWarning(object message, UnityEngine.Object obj)
	{
	}

	public static void LogError(object message)
	{
		UnityEngine.Debug.LogError(message);
	}

	public static void LogError(object message, UnityEngine.Object obj)
	{
		UnityEngine.Debug.LogError(message, obj);
	}

	public static void LogException(Exception e)
	{
		UnityEngine.Debug.LogException(e);
	}
}
