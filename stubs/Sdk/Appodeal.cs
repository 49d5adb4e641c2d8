// Stand-in for the Appodeal ad SDK (AppodealAds.Unity.Api), as src/Project/Script/Ads calls it.
// initialize records the ad types; an ad type counts as loaded once it was initialized. show prints one
// line and, on a later frame, fires the callbacks the SDK fires when the viewer watches to the end:
// rewarded video shown, finished, closed(true); interstitial shown, closed; banner shown. hide shows nothing.
// A full-screen ad (rewarded video, interstitial) covers the game's activity as on a device: the game gets
// OnApplicationPause(true) when the ad is shown and OnApplicationPause(false) when the viewer closes it; the
// finished and closed callbacks follow on the next frame, once the game runs again.
// The listener interfaces (IRewardedVideoAdListener...) are declared in the game's own assembly
// (src/AppodealAds/Unity/Common), which this assembly can't reference, so listeners are taken as object
// and their interface methods are called by name.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 3;
		public const int BANNER = 4;
		public const int BANNER_BOTTOM = 8;
		public const int BANNER_TOP = 16;
		public const int REWARDED_VIDEO = 128;

		static bool initialized;
		static int initializedTypes;
		static object rewardedVideoListener, interstitialListener, bannerListener;

		public static void initialize(string appKey, int adTypes)
		{
			initialized = true;
			initializedTypes |= Kinds(adTypes);
		}

		public static void disableLocationPermissionCheck() { }

		public static void setTesting(bool test) { }

		public static void onResume() { }

		public static void setRewardedVideoCallbacks(object listener) => rewardedVideoListener = listener;

		public static void setInterstitialCallbacks(object listener) => interstitialListener = listener;

		public static void setBannerCallbacks(object listener) => bannerListener = listener;

		public static bool isLoaded(int adTypes)
		{
			int kinds = Kinds(adTypes);
			return initialized && kinds != 0 && (initializedTypes & kinds) == kinds;
		}

		public static bool show(int adTypes)
		{
			if (!isLoaded(adTypes))
				return false;
			int kinds = Kinds(adTypes);
			if ((kinds & REWARDED_VIDEO) != 0)
			{
				Debug.Log("Appodeal: showing rewarded video");
				// No reward is set up on an Appodeal dashboard here, so the SDK's reward is 0 with no name;
				// the game's own callbacks pay the reward.
				Engine.Later(() =>
				{
					Engine.Broadcast("OnApplicationPause", true);
					Fire(rewardedVideoListener, "onRewardedVideoShown");
					Engine.Broadcast("OnApplicationPause", false);
					Engine.Later(() =>
					{
						Fire(rewardedVideoListener, "onRewardedVideoFinished", 0, "");
						Fire(rewardedVideoListener, "onRewardedVideoClosed", true);
					});
				});
			}
			else if ((kinds & INTERSTITIAL) != 0)
			{
				Debug.Log("Appodeal: showing interstitial");
				Engine.Later(() =>
				{
					Engine.Broadcast("OnApplicationPause", true);
					Fire(interstitialListener, "onInterstitialShown");
					Engine.Broadcast("OnApplicationPause", false);
					Engine.Later(() => Fire(interstitialListener, "onInterstitialClosed"));
				});
			}
			else
			{
				Debug.Log("Appodeal: showing banner");
				Engine.Later(() => Fire(bannerListener, "onBannerShown"));
			}
			return true;
		}

		public static void hide(int adTypes) { }

		/// <summary>The banner positions stand for the banner type.</summary>
		static int Kinds(int adTypes)
		{
			int kinds = adTypes & (INTERSTITIAL | REWARDED_VIDEO);
			if ((adTypes & (BANNER | BANNER_BOTTOM | BANNER_TOP)) != 0)
				kinds |= BANNER;
			return kinds;
		}

		/// <summary>Calls the listener's interface method of that name, as the SDK calls its listener.</summary>
		static void Fire(object listener, string method, params object[] args)
		{
			if (listener == null)
				return;
			foreach (Type face in listener.GetType().GetInterfaces())
			{
				MethodInfo m = face.GetMethod(method);
				if (m == null)
					continue;
				try
				{
					m.Invoke(listener, args);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}
	}
}
