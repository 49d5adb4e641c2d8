/*
 * Binds to the AppodealManager singleton, keeps two buttons interactable only while their ad types
 * are loaded, and attaches log and analytics handlers to banner and custom-type events. When the
 * manager raises Destroyed, BindAppodealManager detaches the handlers and asks Singleton for a
 * manager again, and Initialize reattaches them to whatever it receives. The public show methods
 * are meant for UI and do nothing until a manager is bound and initialised.
 */
using Project.Script.Ads.Callbacks;
using Project.Script.Analytics;
using Project.Script.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Project.Script.Ads.Excemple
{
    public class AppodealExemple : MonoBehaviour
    {

        /// <summary>
        /// Stays null until Singleton hands a manager to Initialize; IsAdsInit also needs the
        /// manager to report itself initialised.
        /// </summary>
        private AppodealManager _appodealManager;
        [SerializeField]
        private Button _btnAdsBanner = null;
        [SerializeField]
        private Button _customButton = null;
        /// <summary>
        /// One ad type drives the custom button's state, its show call and the handlers attached
        /// for it.
        /// </summary>
        [SerializeField] private AppodealManager.TypesAds _typeAdsCustomButton = AppodealManager.TypesAds.INTERSTITIAL;
        
        private bool IsAdsInit => _appodealManager != null && _appodealManager.IsInstanceInitializee;

        private void Start()
        {
            BindAppodealManager();
        }

        private void OnDestroy()
        {
            // Without an initialised manager, destruction leaves subscriptions as they are.
            if (!IsAdsInit) return;
        
            _appodealManager.Destroyed -= BindAppodealManager;
            RemoveCallbacks();
        }
        
        private void Update()
        {
            if (!IsAdsInit) return;
            
            // Polled every frame, so each button follows IsLoadedAds as it changes; a button left
            // unassigned is skipped.
            if (_btnAdsBanner != null)
                _btnAdsBanner.interactable = _appodealManager.IsLoadedAds(AppodealManager.TypesAds.BANNER);
            
            if (_customButton != null)
                _customButton.interactable = _appodealManager.IsLoadedAds(_typeAdsCustomButton);
        }
        
        /// <summary>
        /// Receives the manager from Singleton and subscribes at once, so the handlers sit on the
        /// most recently delivered instance.
        /// </summary>
        private void Initialize(AppodealManager appodealManager)
        {
            _appodealManager = appodealManager;
            AddCallbacks();
        }
        
        private void BindAppodealManager()
        {
            // Detaching from the previous manager first stops handlers from being added twice when
            // Destroyed triggers a rebind.
            if (_appodealManager != null) RemoveCallbacks();
        
            Singleton<AppodealManager>.Execute(Initialize);
        }
        
        private void AddCallbacks()
        {
            // Subscribing to Destroyed lets this component rebind when the manager goes away; each
            // handler below is attached only if the manager supports callbacks for that type and
            // the list has that event.
            _appodealManager.Destroyed += BindAppodealManager;
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.BANNER))
            {
                var callBanner = _appodealManager.GetCallbacks(AppodealManager.TypesAds.BANNER);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Clicked].AddLisenter(OnBannerAdsClicked);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Shown].AddLisenter(OnBannerShown);
            }
        
            if (_appodealManager.SupportAdsCallbacks(_typeAdsCustomButton))
            {
                var customAdsCallbacks = _appodealManager.GetCallbacks(_typeAdsCustomButton);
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
            // Gives up when the manager compares equal to null, leaving nothing to detach.
            if (_appodealManager.Equals(null)) return;
            _appodealManager.Destroyed -= BindAppodealManager;
            // Mirrors AddCallbacks check for check, so exactly the handlers that were attached get
            // removed.
            if (_appodealManager.SupportAdsCallbacks(AppodealManager.TypesAds.BANNER))
            {
                var callBanner = _appodealManager.GetCallbacks(AppodealManager.TypesAds.BANNER);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Clicked].RemoveLisenter(OnBannerAdsClicked);
                if (callBanner.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    callBanner[BaseAdsCallbacksList.TypeCallback.Shown].RemoveLisenter(OnBannerShown);
            }

            if (_appodealManager.SupportAdsCallbacks(_typeAdsCustomButton))
            {
                var customAdsCallbacks = _appodealManager.GetCallbacks(_typeAdsCustomButton);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Clicked))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Clicked].RemoveLisenter(OnCustomAdsClicked);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Shown))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Shown].RemoveLisenter(OnCustomAdsShown);
                if (customAdsCallbacks.HaveCallback(BaseAdsCallbacksList.TypeCallback.Finished))
                    customAdsCallbacks[BaseAdsCallbacksList.TypeCallback.Finished].RemoveLisenter(OnCustomAdsFinished);
            }
        }
                
        /// <summary>
        /// No-op until IsAdsInit holds; the custom variant below shows whatever type
        /// _typeAdsCustomButton names.
        /// </summary>
        public void ShowBannerAds()
        {
            if (!IsAdsInit) return;
            _appodealManager.ShowAds(AppodealManager.TypesAds.BANNER);
        }
        
        public void ShowCustomAds()
        {
            if (!IsAdsInit) return;
            _appodealManager.ShowAds(_typeAdsCustomButton);
        }
        
        /// <summary>
        /// Handlers ignore the argument array; shown events send the type name, so a banner gives
        /// design event 'Ads:AdsShown:BANNER'.
        /// </summary>
        private void OnBannerShown(object[] args)
        {
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsShown, AppodealManager.TypesAds.BANNER.ToString());
            Debug.Log("Банер показался!");
        }
        
        /// <summary>
        /// Banner clicks are only logged, while custom-type clicks are also sent to analytics.
        /// </summary>
        private void OnBannerAdsClicked(object[] args)
        {
            Debug.Log("По банеру кликнули!");
        }

        /// <summary>
        /// Finished is logged only; no reward is granted here.
        /// </summary>
        private void OnCustomAdsFinished(object[] args)
        {
            Debug.Log("CustomAds завершился!");
        }

        private void OnCustomAdsShown(object[] args)
        {
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsShown, _typeAdsCustomButton.ToString());
            Debug.Log("CustomAds показался!");
        }

        private void OnCustomAdsClicked(object[] args)
        {
            AnalyticsManager.SendEvent(AnalyticsManager.Events.Ads.AdsClicked, _typeAdsCustomButton.ToString());
            Debug.Log("CustomAds Clicked!");
        }
    }
}
