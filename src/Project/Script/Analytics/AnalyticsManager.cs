/*
 * Static wrapper around GameAnalytics: design events are named by joining an Events key with a
 * message, and store purchases from Unity IAP are reported as Google Play business events.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using GameAnalyticsSDK;

namespace Project.Script.Analytics
{
    public static class AnalyticsManager
    {
        /// <summary>
        /// No separator is inserted, so most keys end in a colon; e.g. Ads.AdsClicked plus 'BANNER'
        /// gives 'Ads:AdsClicked:BANNER'.
        /// </summary>
        public static void SendEvent(string eventType, string eventMessage) =>
            GameAnalytics.NewDesignEvent(eventType + eventMessage);

        public static void SendBillingEvent(Product pack)
        {
            string currency = pack.metadata.isoCurrencyCode;
            decimal localizedPrice = pack.metadata.localizedPrice;

            string productId = pack.definition.storeSpecificId;
            string type = pack.definition.type.ToString();
            string signature = pack.receipt;
            float amount = (float)localizedPrice;
            // The int cast truncates the localized price toward zero, e.g. 4.99 becomes 4, and
            // that integer is the amount reported.
            int roundedPrice = (int)localizedPrice;
            GameAnalytics.NewBusinessEventGooglePlay(currency, roundedPrice, type, productId, null, signature, null);
        }

        public static class Events
        {
            private const string TutorialKey = "Tutorial";
            private const string LevelKey = "Level";
            private const string AdsKey = "Ads";
            private const string BuildKey = "Build";

            public static class Tutorial
            {
                public const string TutorialStepBegin = TutorialKey + ":TutorialStepBegin:";
                public const string TutorialStepFinished = TutorialKey + ":TutorialStepFinished:";
            }

            public static class Level
            {
                public const string LevelNow = LevelKey + ":LevelNow:";
            }

            public static class Ads
            {
                public const string AdsShown = AdsKey + ":AdsShown:";
                public const string AdsClicked = AdsKey + ":AdsClicked:";
            }

            public static class Build
            {
                /// <summary>
                /// The bare key with no trailing colon, so a message is appended directly, e.g.
                /// 'Build' plus 'X' gives 'BuildX'.
                /// </summary>
                public const string Building = BuildKey;
            }
        }
    }
}
