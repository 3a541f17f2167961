/*
 * Sends Unity Analytics custom events: a generic event whose name travels as its only parameter,
 * and a quit event carrying elapsed play time.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

/// <summary>
/// Sample of using Custom Event.
/// </summary>
public class AnalyticsManager {

	// Custom Event NAMES, each with optional params.
	static string EVENT = "EVENT";
	static string QUIT_GAME = "QUIT_GAME";

	public AnalyticsManager ()
	{
	}

	public void SendEvent(string evtName)
	{
		Dictionary<string,object> eventParameters = new Dictionary<string,object>();
	    eventParameters.Add ("EventName", evtName);

		Analytics.CustomEvent (EVENT, eventParameters);
	}

	public void Quit()
	{
		Dictionary<string,object> eventParameters = new Dictionary<string,object>();
		// Time.realtimeSinceStartup ignores time scale and pausing, so this reports real seconds
		// since launch.
		eventParameters.Add ("PlayTime", Time.realtimeSinceStartup);

		Analytics.CustomEvent (QUIT_GAME, eventParameters);
	}
}
