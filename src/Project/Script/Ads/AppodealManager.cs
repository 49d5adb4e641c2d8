/*
 * Wraps the Appodeal SDK for banner, interstitial and rewarded video ads. Initializee starts the
 * SDK, builds one callback list per ad type and hooks the Closed events; it must run before any
 * other member because both dictionaries are created there. ShowAds and HideAds call the SDK and
 * record in _adsShow whether each type is treated as on screen. Close events from the callback
 * lists clear that flag, and on return from pause a flagged banner is shown again. GetCallbacks
 * lets other code subscribe to per-type ad events.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using Project.Script.Ads.Callbacks;
using Project.Script.Ads.Callbacks.CustomCallbacks;
using Project.Script.Core;
using UnityEngine;

namespace Project.Script.Ads
{
	public sealed class AppodealManager : Singleton<AppodealManager>
	{
		//appodeal 
		[SerializeField]
		private string _appKey = string.Empty;

		/// <summary>
		/// Values are passed to the SDK as ints and OR-ed together for initialization, so 3|4|128
		/// gives 135.
		/// </summary>
		public enum TypesAds
		{
			INTERSTITIAL = 3,
			BANNER = 4,
			REWARDED_VIDEO = 128,
		}

		[SerializeField]
		public BannerDirection _bannerDirection = BannerDirection.BANNER_TOP;

		/// <summary>
		/// Banners are shown and hidden by this position value rather than by BANNER; see ShowAds
		/// and HideAds.
		/// </summary>
		public enum BannerDirection
		{
			BANNER_TOP = 16,
			BANNER_BOTTOM = 8,
		} 

		private Dictionary<TypesAds, BaseAdsCallbacksList> _callbacks;

		/// <summary>
		/// Per-type flag for whether an ad is treated as showing; a type with no entry counts as
		/// not showing.
		/// </summary>
		private Dictionary<TypesAds, bool> _adsShow;

		protected override void Initializee()
		{
			Appodeal.disableLocationPermissionCheck();
			Appodeal.setTesting(false);
			Appodeal.initialize(_appKey, (int) (TypesAds.BANNER | TypesAds.INTERSTITIAL | TypesAds.REWARDED_VIDEO));

			_adsShow = new Dictionary<TypesAds, bool>();

			_callbacks = new Dictionary<TypesAds, BaseAdsCallbacksList>()
			{
				{TypesAds.BANNER, new BannerCallbacks()},
				{TypesAds.REWARDED_VIDEO, new RewardedVideoCallbacks()},
				{TypesAds.INTERSTITIAL, new InterstitialCallbacks()},
			};

			AddBaseCallbacks();
		}

		/// <summary>
		/// Only rewarded video and interstitial get close listeners, so the banner flag is cleared
		/// only by HideAds.
		/// </summary>
		private void AddBaseCallbacks()
		{
			_callbacks[TypesAds.REWARDED_VIDEO][BaseAdsCallbacksList.TypeCallback.Closed].AddLisenter((args) =>
			{
				OnClose(args, TypesAds.REWARDED_VIDEO);
			});


			_callbacks[TypesAds.INTERSTITIAL][BaseAdsCallbacksList.TypeCallback.Closed].AddLisenter((args) =>
			{
				OnClose(args, TypesAds.INTERSTITIAL);
			});

		}

		private void OnClose(object[] objects, TypesAds type)
		{
			_adsShow[type] = false;
		}

		public bool IsLoadedAds(TypesAds adsType)
		{
			return Appodeal.isLoaded((int) adsType);
		}

		public bool IsShowAds(TypesAds adsType)
		{
			return _adsShow.ContainsKey(adsType) ? _adsShow[adsType] : false;
		}

		public void HideAds(TypesAds adsType)
		{
			if (adsType == TypesAds.BANNER)
				Appodeal.hide((int) _bannerDirection);
			else
				Appodeal.hide((int) adsType);
			_adsShow[adsType] = false;
		}

		public bool ShowAds(TypesAds adsType)
		{
			if (IsLoadedAds(adsType))
			{
				var show = adsType == TypesAds.BANNER
					? Appodeal.show((int) _bannerDirection)
					: Appodeal.show((int) adsType);
				// The flag is OR-ed, so a failed show never clears an earlier true: true | false
				// stays true until a close event or HideAds.
				_adsShow[adsType] = IsShowAds(adsType) | show;
				return show;
			}

			return false;
		}

		public bool SupportAdsCallbacks(TypesAds adsType)
		{
			return _callbacks.ContainsKey(adsType);
		}

		/// <summary>
		/// Returns null for types with no list; check SupportAdsCallbacks first.
		/// </summary>
		public BaseAdsCallbacksList GetCallbacks(TypesAds adsType)
		{
			return _callbacks.ContainsKey(adsType) ? _callbacks[adsType] : null;
		}

		/// <summary>
		/// On resume, a banner flagged as showing is requested again; ShowAds does nothing if it is
		/// not loaded.
		/// </summary>
		private void OnApplicationPause(bool pause)
		{
			if (!pause)
			{
				var bannerShow = _adsShow.ContainsKey(TypesAds.BANNER) && _adsShow[TypesAds.BANNER];
				Debug.Log("BANNER_SHOW: " + bannerShow);
				Debug.Log("BANNER_CAN_SHOW: " + IsLoadedAds(TypesAds.BANNER));
				if (bannerShow)
				{
					ShowAds(TypesAds.BANNER);
				}
			}
		}

		private void OnApplicationFocus(bool hasFocus)
		{
			if (hasFocus)
			{
				Appodeal.onResume();
			}
		}
	}
}
