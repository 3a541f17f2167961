// Stand-ins for the ad service (UnityEngine.Advertisements: ready after Initialize, every ad reported finished)
// and for analytics (UnityEngine.Analytics: events printed).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static string gameId { get; private set; } = "";
		static bool initialized;

		public static void Initialize(string id)
		{
			gameId = id;
			initialized = true;
		}

		/// <summary>
		/// The zone id is ignored, and it is true right after Initialize, while the real service
		/// must load an ad first.
		/// </summary>
		public static bool IsReady(string zoneId) => initialized;

		public static void Show(string zoneId, ShowOptions options = null)
		{
			Debug.Log("Ad shown: " + zoneId);
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
			Debug.Log($"Analytics {customEventName}: " + string.Join(", ", eventData.Select(p => $"{p.Key}={p.Value}")));
	}
}
