/*
 * Receives Appodeal's rewarded-video events and forwards each to the matching entry of the
 * callback table, passing Finished's amount and name and Closed's finished flag along as
 * arguments.
 */
using System.Collections.Generic;
using Project.Script.Ads.Callbacks.CallbackTypes;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;


namespace Project.Script.Ads.Callbacks.CustomCallbacks
{ 
    public sealed class RewardedVideoCallbacks : BaseAdsCallbacksList, IRewardedVideoAdListener
    {
        public RewardedVideoCallbacks()
        {
            // Only these five types are present, so another type such as Clicked has no entry in
            // this table.
            Callbacks = new Dictionary<TypeCallback, IAdsCallback>()
            {
                {TypeCallback.Loaded, new AdsCallback(false)},
                {TypeCallback.FailedToLoad, new AdsCallback(false)},
                {TypeCallback.Shown, new AdsCallback(false)},
                {TypeCallback.Finished, new AdsCallback(true)},
                {TypeCallback.Closed, new AdsCallback(false)}
            };

            // Registration comes after the table is filled, so events arriving at once find their
            // entries.
            Appodeal.setRewardedVideoCallbacks(this);
        }

        public void onRewardedVideoLoaded() => Invoke(TypeCallback.Loaded);

        public void onRewardedVideoFailedToLoad() => Invoke(TypeCallback.FailedToLoad);

        public void onRewardedVideoShown() => Invoke(TypeCallback.Shown);

        public void onRewardedVideoFinished(int amount, string name) => Invoke(TypeCallback.Finished, amount, name);

        public void onRewardedVideoClosed(bool finished) => Invoke(TypeCallback.Closed, finished);
    }
}
