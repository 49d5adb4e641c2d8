/*
 * Registers itself with the Appodeal SDK as the banner listener and forwards each SDK banner event
 * to the matching AdsCallback. There is no Closed entry, so indexing Closed returns null.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Project.Script.Ads.Callbacks.CallbackTypes;
namespace Project.Script.Ads.Callbacks.CustomCallbacks
{
	public sealed class BannerCallbacks : BaseAdsCallbacksList,IBannerAdListener
	{
		public BannerCallbacks()
		{
			Callbacks = new Dictionary<TypeCallback, IAdsCallback>
			{
				{TypeCallback.Loaded,new AdsCallback(false)},
				{TypeCallback.FailedToLoad, new AdsCallback(false)},
				{TypeCallback.Shown,new AdsCallback(false)},
				{TypeCallback.Clicked,new AdsCallback(false)},
			};

			Appodeal.setBannerCallbacks(this);
		}

		public void onBannerFailedToLoad()
		{
			Invoke(TypeCallback.FailedToLoad);
		}

		public void onBannerShown()
		{
			Invoke(TypeCallback.Shown);
		}

		public void onBannerClicked()
		{
			Invoke(TypeCallback.Clicked);
		}

		/// <summary>
		/// isPrecache is wrapped into an args array, but the Loaded callback was built with false,
		/// so listeners get null.
		/// </summary>
		public void onBannerLoaded(bool isPrecache)
		{
			Invoke(TypeCallback.Loaded, isPrecache);
		}
	}
}
