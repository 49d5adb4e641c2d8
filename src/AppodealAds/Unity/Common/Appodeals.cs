/*
 * Declares callback contracts for banner, interstitial, non-skippable video, rewarded video and
 * permission events. A class implementing one gets a separate method call for each event kind, and
 * the interfaces impose no shared state or call order of their own.
 */
namespace AppodealAds.Unity.Common {

	public interface IBannerAdListener {

		void onBannerLoaded(bool isPrecache);
		void onBannerFailedToLoad();
		void onBannerShown();
		void onBannerClicked();
	}
}
namespace AppodealAds.Unity.Common {

	public interface IInterstitialAdListener {

		void onInterstitialLoaded(bool isPrecache);
		void onInterstitialFailedToLoad();
		void onInterstitialShown();
		void onInterstitialClosed();
		void onInterstitialClicked();
	}
}
namespace AppodealAds.Unity.Common
{
    public interface INonSkippableVideoAdListener
    {

        void onNonSkippableVideoLoaded();
        void onNonSkippableVideoFailedToLoad();
        void onNonSkippableVideoShown();
        void onNonSkippableVideoFinished();
        void onNonSkippableVideoClosed(bool finished);
    }
}
namespace AppodealAds.Unity.Common {
	
	public interface IPermissionGrantedListener {

		void writeExternalStorageResponse(int result);
		void accessCoarseLocationResponse(int result);
	}
}
namespace AppodealAds.Unity.Common {

	public interface IRewardedVideoAdListener {

		void onRewardedVideoLoaded();
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		/// <summary>
		/// Finished hands over an amount and a name, so a handler can grant a reward from the
		/// call's own arguments.
		/// </summary>
		void onRewardedVideoFinished(int amount, string name);
		void onRewardedVideoClosed(bool finished);
	}
}
