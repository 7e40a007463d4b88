/*
 * Writes metrics events to the log through static methods, so callers need no instance; sInstance
 * is set in Awake. Timed and untimed events differ only in their wording, EndTimedEvent closes one
 * by name, and GetStringValueRange buckets a number into a text range to use as a parameter value.
 */
using UnityEngine;
using System.Collections.Generic;

// Logs metrics events.  Debug.Log stands in for the analytics service.
public class NoMetrics : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public static NoMetrics sInstance;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Each Awake overwrites it, so the last one awakened is held.
		sInstance = this;
	}

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	public static void LogEvent(string inName, bool inIsTimed)
	{
		// The timed flag changes only the wording of the line.
		Debug.Log("Metrics: " + (inIsTimed ? "timed event " : "event ") + inName);
	}

	//--------------------------------------------------------------------------------

	public static void EndTimedEvent(string inName)
	{
		Debug.Log("Metrics: end of timed event " + inName);
	}

	//--------------------------------------------------------------------------------

	public static void LogEventWithParameters(string inName, Dictionary<string, string> inParameters, bool inIsTimed)
	{
		List<string> tParameters = new List<string>();
		foreach (KeyValuePair<string, string> tParameter in inParameters)
		{
			// Pairs are written as key=value, in the dictionary's order, joined by spaces below.
			tParameters.Add(tParameter.Key + "=" + tParameter.Value);
		}
		Debug.Log("Metrics: " + (inIsTimed ? "timed event " : "event ") + inName + " " + string.Join(" ", tParameters.ToArray()));
	}

	//--------------------------------------------------------------------------------

	// The range of size inRange that inValue falls in; for example, 1100 with 1000 gives "1000-1999"
	public static string GetStringValueRange(int inValue, int inRange)
	{
		// Floor on a double rounds negative values down: -1 with 1000 gives -1000, so the range is
		// "-1000--1", where integer division would give 0.
		int tMin = (int)System.Math.Floor((double)inValue / inRange) * inRange;
		// The top is one below the next range's start: 1000 with 1000 gives "1000-1999".
		return tMin + "-" + (tMin + inRange - 1);
	}
}
