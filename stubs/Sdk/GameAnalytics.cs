// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK), as src/Project/Script/Analytics/AnalyticsManager.cs
// calls it. Each event is recorded in RecordedEvents and printed; nothing is sent anywhere.
// The SDK's enums (GAProgressionStatus...) are in src/GameAnalyticsSDK/Gameanalitycs.cs.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		/// <summary>Every event sent, oldest first, e.g. "design Build:Koster:1". Tests may read and clear it.</summary>
		public static readonly List<string> RecordedEvents = new List<string>();

		public static void NewDesignEvent(string eventName)
		{
			Record("design " + eventName);
		}

		public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId,
			string cartType, string receipt, string signature)
		{
			Record("business " + currency + " " + amount + " " + itemType + ":" + itemId);
		}

		static void Record(string line)
		{
			RecordedEvents.Add(line);
			Debug.Log("GameAnalytics: " + line);
		}
	}
}
