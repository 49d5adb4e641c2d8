// Stand-in for Unity Analytics (UnityEngine.Analytics), as src/SendAnalytics.cs calls it.
// Each custom event is printed; nothing is sent anywhere.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }

	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string line = customEventName;
			if (eventData != null && eventData.Count > 0)
				line += " " + string.Join(" ", eventData.Select(p => p.Key + "=" + p.Value));
			Debug.Log("Unity Analytics: " + line);
			return AnalyticsResult.Ok;
		}
	}
}
