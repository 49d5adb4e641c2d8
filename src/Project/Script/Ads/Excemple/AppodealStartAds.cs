/*
 * Binds to the AppodealManager singleton, rebinding whenever it raises Destroyed, and works with
 * three fixed types: banner, interstitial and rewarded video. Public methods let UI query
 * readiness, show or hide a banner, show an interstitial, and start a rewarded video tagged with a
 * reward id. The id is kept in a static field; when the rewarded video's Finished event arrives,
 * OnCustomAdsFinished grants the matching reward by setting static flags on other game classes and
 * switching the active window, then clears the id. Shown and clicked events of all three types are
 * reported to analytics.
 */
using Project.Script.Ads.Callbacks;
using Project.Script.Analytics;
using Project.Script.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Project.Script.Ads.Excemple
{
    public class AppodealStartAds : MonoBehaviour
    {
        /// <summary>
        /// Static, so the id survives between ShowVideoRewardedAds and the Finished event and is
        /// shared by every instance; 0 stands for no pending reward and matches no case in
        /// OnCustomAdsFinished.
        /// </summary>
        public static int IDvideo = 0; //Конкретное видео!

        /// <summary>
        /// Null until Singleton delivers a manager to Initialize; every public method checks
        /// IsAdsInit before touching it.
        /// </summary>
        private AppodealManager _appodealManager;

        private bool IsAdsInit => _appodealManager != null && _appodealManager.IsInstanceInitializee;

        private void Start()
        {
            BindAppodealManager();
        }

        private void OnDestroy()
        {
            // Cleanup runs only for an initialised manager; otherwise subscriptions are left
            // untouched.
            if (!IsAdsInit) return;

            _appodealManager.Destroyed -= BindAppodealManager;
            RemoveCallbacks();
        }

        private void Update()
        {
            if (!IsAdsInit) return;
        }


        /// <summary>
        /// Called by Singleton with the manager; subscribing right away ties the handlers to this
        /// instance.
        /// </summary>
        private void Initialize(AppodealManager appodealManager)
        {
            _appodealManager = appodealManager;
            AddCallbacks();
        }

        private void BindAppodealManager()
        {
            // A previous manager is detached first so a rebind after Destroyed does not attach
            // handlers twice.
            if (_appodealManager != null) RemoveCallbacks();

            Singleton<AppodealManager>.Execute(Initialize);
        }

        private void AddCallbacks()
        {
            // Subscribe to Destroyed so this component rebinds, then attach each handler only
            // where the manager supports callbacks for the type and the list contains that event.
            _appodealManager.Destroyed += BindAppodealManager;
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.BANNER))
            {
                var callBanner = _appodealManager.GetCallbacks(AppodealManager.TypesAds.BANNER);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Clicked].AddLisenter(OnBannerAdsClicked);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Shown].AddLisenter(OnBannerShown);
            }

            // Interstitial handlers cover Closed rather than Finished; Clicked and Shown still go
            // to analytics while Closed only logs.
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.INTERSTITIAL))
            {
                var callIntertitial = _appodealManager.GetCallbacks(AppodealManager.TypesAds.INTERSTITIAL);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Clicked].AddLisenter(OnIinterstitialClicked);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Shown].AddLisenter(OnIinterstitialShown);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Closed))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Closed].AddLisenter(OnIinterstitialClosed);
            }

            // Rewarded video handlers carry the Custom names; its Finished is the event that
            // grants rewards.
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.REWARDED_VIDEO))
            {
                var customAdsCallbacks = _appodealManager.GetCallbacks(AppodealManager.TypesAds.REWARDED_VIDEO);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Clicked].AddLisenter(OnCustomAdsClicked);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Shown].AddLisenter(OnCustomAdsShown);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Finished))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Finished].AddLisenter(OnCustomAdsFinished);
            }
        }

        private void RemoveCallbacks()
        {
            // Returns without detaching if the manager compares equal to null.
            if (_appodealManager.Equals(null)) return;
            _appodealManager.Destroyed -= BindAppodealManager;
            // Same type and event checks as AddCallbacks, so the removals match the additions.
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.BANNER))
            {
                var callBanner = _appodealManager.GetCallbacks(AppodealManager.TypesAds.BANNER);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Clicked].RemoveLisenter(OnBannerAdsClicked);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Shown].RemoveLisenter(OnBannerShown);
            }

            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.INTERSTITIAL))
            {
                var callIntertitial = _appodealManager.GetCallbacks(AppodealManager.TypesAds.INTERSTITIAL);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Clicked].RemoveLisenter(OnIinterstitialClicked);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Shown].RemoveLisenter(OnIinterstitialShown);
                if (callIntertitial.HaveCallback(BaseAdsCallbacksList.TypeCallback.Closed))
                    callIntertitial[BaseAdsCallbacksList.TypeCallback.Closed].RemoveLisenter(OnIinterstitialClosed);
            }

            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.REWARDED_VIDEO))
            {
                var customAdsCallbacks = _appodealManager.GetCallbacks(AppodealManager.TypesAds.REWARDED_VIDEO);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Clicked].RemoveLisenter(OnCustomAdsClicked);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Shown].RemoveLisenter(OnCustomAdsShown);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Finished))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Finished].RemoveLisenter(OnCustomAdsFinished);
            }
        }

        /// <summary>
        /// Readiness queries answer false while the manager is unbound or uninitialised, otherwise
        /// whatever IsLoadedAds reports for the type.
        /// </summary>
        public bool AdsBannerIsReady()
        {
            bool available = false; //взять доступность BANNER
            if (!IsAdsInit) return false;
            available = _appodealManager.IsLoadedAds(AppodealManager.TypesAds.BANNER);
            return available;
        }

        /// <summary>
        /// Reports IsShowAds for the banner rather than IsLoadedAds, unlike the ready checks.
        /// </summary>
        public bool AdsBannerShowing()
        {
            bool available = false; //взять доступность BANNER
            if (!IsAdsInit) return false;
            available = _appodealManager.IsShowAds(AppodealManager.TypesAds.BANNER);
            return available;
        }

        public bool AdsIntertitialIsReady()
        {
            bool available = false; //взять доступность INTERSTITIAL
            if (!IsAdsInit) return false;
            available = _appodealManager.IsLoadedAds(AppodealManager.TypesAds.INTERSTITIAL);
            return available;
        }

        /// <summary>
        /// AdsRewardedIsReady is also called from the reward for id 1.
        /// </summary>
        public bool AdsRewardedIsReady()
        {
            bool available = false; //взять доступность REWARDED_VIDEO
            if (!IsAdsInit) return false;
            available = _appodealManager.IsLoadedAds(AppodealManager.TypesAds.REWARDED_VIDEO);
            return available;
        }

        /// <summary>
        /// Hide and show calls are no-ops until IsAdsInit holds.
        /// </summary>
        public void HideBannerAds()
        {
            if (!IsAdsInit) return;
            _appodealManager.HideAds(AppodealManager.TypesAds.BANNER);
        }

        /// <summary>
        /// Unlike the banner and interstitial calls, the rewarded show below also records a reward
        /// id.
        /// </summary>
        public void ShowBannerAds()
        {
            if (!IsAdsInit) return;
            _appodealManager.ShowAds(AppodealManager.TypesAds.BANNER);
        }

        public void ShowIntertitialAds()
        {
            if (!IsAdsInit) return;
            _appodealManager.ShowAds(AppodealManager.TypesAds.INTERSTITIAL);
        }

        /// <summary>
        /// Makes the same interstitial call as ShowIntertitialAds.
        /// </summary>
        public void ShowADSinterNew()
        {
            if (!IsAdsInit) return;
            _appodealManager.ShowAds(AppodealManager.TypesAds.INTERSTITIAL);
        }

        /// <summary>
        /// The id is stored before the show request so Finished can read it; when ads are not
        /// initialised neither happens, and the previous id stays in place.
        /// </summary>
        public void ShowVideoRewardedAds(int IDvideoRewarded)
        {
            if (!IsAdsInit) return;
            IDvideo = IDvideoRewarded;
            Debug.Log("Call ShowVideoRewardedAds! Id: " + IDvideo);
            _appodealManager.ShowAds(AppodealManager.TypesAds.REWARDED_VIDEO);
        }

        /// <summary>
        /// Each shown and clicked handler logs, then sends the type name to analytics, e.g.
        /// 'Ads:AdsClicked:INTERSTITIAL' for an interstitial click.
        /// </summary>
        private void OnBannerShown(object[] args)
        {
            Debug.Log("Банер показался!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsShown,
                AppodealManager.TypesAds.BANNER.ToString());
        }

        /// <summary>
        /// Banner clicks go to analytics as well as the log.
        /// </summary>
        private void OnBannerAdsClicked(object[] args)
        {
            Debug.Log("По банеру кликнули!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsClicked,
                AppodealManager.TypesAds.BANNER.ToString());
        }

        private void OnIinterstitialShown(object[] args)
        {
            Debug.Log("Полноэкранка показалась!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsShown,
                AppodealManager.TypesAds.INTERSTITIAL.ToString());
        }

        private void OnIinterstitialClicked(object[] args)
        {
            Debug.Log("По полноэкранке кликнули!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsClicked,
                AppodealManager.TypesAds.INTERSTITIAL.ToString());
        }

        /// <summary>
        /// Closing an interstitial is only logged.
        /// </summary>
        private void OnIinterstitialClosed(object[] args)
        {
            Debug.Log("Полноэкранку закрыли");
        }

        /// <summary>
        /// Rewarded-video shown and clicked events are reported under REWARDED_VIDEO even though
        /// the handlers say Custom.
        /// </summary>
        private void OnCustomAdsShown(object[] args)
        {
            Debug.Log("CustomAds показался!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsShown,
                AppodealManager.TypesAds.REWARDED_VIDEO.ToString());
        }

        private void OnCustomAdsClicked(object[] args)
        {
            Debug.Log("CustomAds Clicked!");
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsClicked,
                AppodealManager.TypesAds.REWARDED_VIDEO.ToString());
        }

        /// <summary>
        /// Reads the static id rather than the argument array to pick the reward; e.g. after
        /// ShowVideoRewardedAds(3), it decrements DATA.totalSunduk, sets KladoiskatelPanel.getPrise
        /// and switches Control.PanelNow to KladoiskatelMode.
        /// </summary>
        private void OnCustomAdsFinished(object[] args)
        {
            Debug.Log("CustomAds завершился! Id: " + IDvideo);
            // Ids 1 to 7 each grant a different reward; unknown ids grant nothing but are still
            // reset below.
            switch (IDvideo)
            {
                // After granting, sundukReadyGet is set from whether another rewarded video is
                // loaded at this moment.
                case 1:
                    DATA.correctTimePrise = true; //Управление призом
                    Control.PanelNow = Control.Window.SundukDailyMode; //Управление призом
                    SundukPanel.sundukReadyGet =
                        AdsRewardedIsReady(); //Перезаряжаем сундук

                    break;
                // Zeroes Build_kazino's timer and clears accessNoGame in addition to flagging the
                // prize, then opens KazinoMode.
                case 2:
                    Build_kazino.timeGame = 0;
                    Build_kazino.accessNoGame = false;
                    Kazino.getPrise = true;
                    Control.PanelNow = Control.Window.KazinoMode;
                    break;
                case 3:
                    DATA.totalSunduk--; //Исчерпали 
                    KladoiskatelPanel.getPrise = true;
                    Control.PanelNow = Control.Window.KladoiskatelMode; //Управление призом
                    break;
                // Ids 4 to 6 repeat one pattern on three parallel class sets suffixed _F, _M and
                // _P, each setting its own getPrise and switching its own WindowsNow instead of
                // Control.PanelNow.
                case 4:
                    SundukControl_F.getPrise = true;
                    ControlUI_F.WindowsNow = ControlUI_F.Window.SundukMode;
                    break;
                case 5:
                    SundukControl_M.getPrise = true;
                    ControlUI_M.WindowsNow = ControlUI_M.Window.SundukMode;
                    break;
                case 6:
                    SundukControl_P.getPrise = true;
                    ControlUI_P.WindowsNow = ControlUI_P.Window.SundukMode;
                    break;
                // Id 7 flags the coin-adding prize and opens CoinAddMode through Control.PanelNow.
                case 7:
                    AddCoinPanel.getPrise = true;
                    Control.PanelNow = Control.Window.CoinAddMode;
                    break;
            }

            // Because id 0 falls to no case, a second Finished without a fresh
            // ShowVideoRewardedAds call grants nothing.
            IDvideo = 0;
        }
    }
}
