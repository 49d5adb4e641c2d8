// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK), as src/Project/Script/Analytics/AnalyticsManager.cs
// calls it. Each event is printed; nothing is sent anywhere.
// The SDK's enums (GAProgressionStatus...) are in src/GameAnalyticsSDK/Gameanalitycs.cs.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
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
			Debug.Log("GameAnalytics: " + line);
		}
	}
}
