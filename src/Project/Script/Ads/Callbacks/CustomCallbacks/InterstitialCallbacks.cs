/*
 * Registers itself as the SDK's interstitial listener and forwards each of its five events to a
 * matching AdsCallback. The Closed event is the one AppodealManager hooks to clear its showing
 * flag.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Project.Script.Ads.Callbacks.CallbackTypes;
namespace Project.Script.Ads.Callbacks.CustomCallbacks
{
	public sealed class InterstitialCallbacks : BaseAdsCallbacksList, IInterstitialAdListener
	{
		public InterstitialCallbacks()
		{
			// Every entry is built with false, so no listener receives arguments, including the
			// precache flag passed on Loaded.
			Callbacks = new Dictionary<TypeCallback, IAdsCallback>()
			{
				{TypeCallback.Loaded, new AdsCallback(false)},
				{TypeCallback.FailedToLoad, new AdsCallback(false)},
				{TypeCallback.Shown, new AdsCallback(false)},
				{TypeCallback.Clicked, new AdsCallback(false)},
				{TypeCallback.Closed, new AdsCallback(false)},
			};

			Appodeal.setInterstitialCallbacks(this);
		}

		public void onInterstitialLoaded(bool isPrecahed)
		{
			Invoke(TypeCallback.Loaded, isPrecahed);
		}

		public void onInterstitialFailedToLoad()
		{
			Invoke(TypeCallback.FailedToLoad);
		}

		public void onInterstitialShown()
		{
			Invoke(TypeCallback.Shown);
		}

		public void onInterstitialClosed()
		{
			Invoke(TypeCallback.Closed);
		}

		public void onInterstitialClicked()
		{
			Invoke(TypeCallback.Clicked);
		}
	}
}
