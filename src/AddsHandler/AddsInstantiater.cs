using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;
using ChartboostSDK;
namespace AddsHandler
{
    /// <summary>
    /// Main Class for Adds to Setup Adds services.
    /// This class sets up every add Services like Start app, Heyzap, chart boost 
    /// and every static function to call the element with the service name. For example
    /// cacheUnityAdd service will cache unity add based on the code written here.
    /// </summary>
    public class AddsInstantiater : ScriptableObject
    {
        /// <summary>
        /// Banner ID provided by admob.
        /// </summary>
        private static string _addMobBannerID;


        /// <summary>
        /// The assigned key to Application in StartApp console for StartApp Service.
        /// This application key get from start app based on the game
        /// </summary>
        public static string _startAppId;
        /// <summary>
        /// Sets account ID for start app service.
        /// </summary>
        public static string _startAppAccountId;
        /// <summary>
        /// Application if Heyzap Service.
        /// </summary>
        private static string _heyzappId;
        /// <summary>
        /// Unity advert id.
        /// </summary>
        private static string _unityAddId;

        /// <summary>
        /// The chart boost app ID.
        /// </summary>
        private static string _chartBoostAppId;
        /// <summary>
        /// The chart boost signature ID.
        /// </summary>
        private static string _chartBoostSignatureId;

        private static InterstitialAd _interstitial;
        private static AdRequest _request;
        private static BannerView _bannerView;
        private static AdRequest _bannerAddRequest;

        /// <summary>
        /// The name of the haze cache status.
        /// </summary>
        public static bool _hazeCacheStatus;
        /// <summary>
        /// The name of the unity cache status.
        /// </summary>
        public static bool _unityCacheStatus;

        /// <summary>
        /// The name of the start app cache status.
        /// </summary>
        public static bool _startAppCacheStatus;
        /// <summary>
        /// The name of the chart boost cache status.
        /// </summary>
        public static bool _chartBoostCacheStatus;

        /// <summary>
        /// The name of the banner cache status.
        /// </summary>
        public static bool _bannerAddCacheStatus;

        //Banner size and location.
        private static AdSize _bannerAddSize;
        private static AdPosition _bannerAddPosition;

        //event register
        private static bool _chartBoostEventRegister;
        private static bool _intestetialAddsEventRegister;
        private static bool _intestetialBannerAddsEventRegister;
        private static bool _unityAddsMode;

        /// <summary>
        /// Intestitial ID provided by admob.
        /// </summary>
        private static string _addMobIntestitalID = null;

        /// <summary>
        /// Sets the intestitial adds identifier.
        /// </summary>
        /// <param name="_intestitalId">Intestetial add unique ID</param>
        public static void setIntestitialAddsID(string _intestitalId)
        {
            _addMobIntestitalID = _intestitalId;
        }
        /// <summary>
        /// Sets the banner additional identifier.
        /// </summary>
        /// <param name="_bannerAddId">Banner Add Unique Id.</param>
        public static void setBannerAddsID(string _bannerAddId)
        {
            _addMobBannerID = _bannerAddId;
        }
        /// <summary>
        /// Sets the start application identifier.
        /// </summary>
        /// <param name="_appId">Start application app identifier.</param>
        /// <param name="_accountId">Start application account identifier.</param>
        public static void setStartAppId(string _appId, string _accountId)
        {
            _startAppId = _appId;
            _startAppAccountId = _accountId;
        }
        /// <summary>
        /// Sets the heyzapp identifier.
        /// </summary>
        /// <param name="_localId">_heyzapp identifier.</param>
        public static void setHeyzappId(string _localId)
        {
            _heyzappId = _localId;
        }
        /// <summary>
        /// Sets the unity add identifier.
        /// </summary>
        /// <param name="_localId">Local identifier.</param>
        public static void setUnityAddId(string _localId)
        {
            _unityAddId = _localId;
        }
        /// <summary>
        /// Sets the chart boost identifiers.
        /// </summary>
        /// <param name="_appId">App identifier.</param>
        /// <param name="_signatureId">Signature identifier.</param>
        public static void setChartBoostId(string _appId, string _signatureId)
        {
            _chartBoostAppId = _appId;
            _chartBoostSignatureId = _signatureId;
        }

        /// <summary>
        /// Sets the size and location of banner add.
        /// </summary>
        /// <param name="_localSize">Local size.</param>
        /// <param name="_localPosition">Local position.</param>
        public static void setBannerSizeAndLocation(AdSize _localSize, AdPosition _localPosition)
        {
            _bannerAddSize = _localSize;
            _bannerAddPosition = _localPosition;
        }

        /// <summary>
        /// Sets the unity add mode.
        /// </summary>
        /// <param name="_localMode">Local mode.</param>
        public static void setUnityAddMode(bool _localMode)
        {
            _unityAddsMode = _localMode;
        }


        /// <summary>
        /// Caches the chart boost.
        /// </summary>
        public static void cacheChartBoost()
        {
            // The flag keeps the handler from being added again on every cache call, which would
            // run it more than once per event.
            if (!_chartBoostEventRegister)
            {
                Chartboost.didCacheInterstitial += didCacheInterstitial;
                _chartBoostEventRegister = true;
            }
            // The Chartboost session is created on every cache call, with the IDs given to
            // setChartBoostId.
            Chartboost.CreateWithAppId(_chartBoostAppId, _chartBoostSignatureId);
            Chartboost.cacheInterstitial(CBLocation.Default);
        }

        /// <summary>
        /// Shows the chart boost.
        /// </summary>
        public static void showChartBoost()
        {

            Chartboost.showInterstitial(CBLocation.Default);
        }


        /// <summary>
        /// Caches the unity add.
        /// </summary>
        public static void cacheUnityAdd()
        {
            // Initialize is called again whenever no ad is ready, so caching is retried until
            // IsReady reports true.
            if (Advertisement.isInitialized)
            {
                if (Advertisement.IsReady())
                {
                    // Only this branch sets the flag; a fresh Initialize leaves it false until a
                    // later call finds an ad ready.
                    _unityCacheStatus = true;
                    AddsTest._debugLog += "\nUnity Add Cached.";
                }
                else
                {
                    Advertisement.Initialize(_unityAddId, _unityAddsMode);
                }
            }
            else
            {
                Advertisement.Initialize(_unityAddId, _unityAddsMode);
            }


        }

        /// <summary>
        /// Shows the unity add.
        /// </summary>
        public static void showUnityAdd()
        {
            Advertisement.Show();
        }

        /// <summary>
        /// Caches the heyzapp.
        /// </summary>
        public static void cacheHeyzapp()
        {

            // Starts Heyzap while no interstitial is available; the cached flag is set only when a
            // later call finds one ready.
            if (!HZInterstitialAd.IsAvailable())
            {
                // The log line below records only that Heyzap was started, not that an ad has
                // loaded.
                HeyzapAds.Start(_heyzappId, 0);
                AddsTest._debugLog += "\nHazeApp Add Cached.";
            }
            else
            {
                _hazeCacheStatus = true;
            }

        }

        /// <summary>
        /// Shows the heyzapp intestitial.
        /// </summary>
        public static void showHeyzappIntestitial()
        {
            HZInterstitialAd.Show();
        }

        /// <summary>
        /// Caches the start app.
        /// </summary>
        public static void cacheStartApp()
        {
            // A new listener is made per request; onReceiveAd sets the static StartApp cached
            // flag.
            StartAppEventsListners _appEvents = new StartAppEventsListners();
            StartAppWrapper.init();
            StartAppWrapper.loadAd(_appEvents);
        }

        /// <summary>
        /// Shows the start app.
        /// </summary>
        public static void showStartApp()
        {
            StartAppWrapper.showAd();
            // Requests the next StartApp ad right after showing this one.
            StartAppWrapper.loadAd();
        }

        /// <summary>
        /// Shows the start application banner top.
        /// </summary>
        public static void showStartAppBannerTop()
        {
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
        }

        /// <summary>
        /// Shows the start application banner bottom.
        /// </summary>
        public static void showStartAppBannerBottom()
        {
            StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);
        }

        /// <summary>
        /// Removes the start application banner bottom.
        /// </summary>
        public static void removeStartAppBannerBottom()
        {
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.BOTTOM);
        }

        /// <summary>
        /// Removes the start application banner top.
        /// </summary>
        public static void removeStartAppBannerTop()
        {
            StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
        }
        /// <summary>
        /// Caches the banner add.
        /// </summary>
        public static void cacheBannerAdd()
        {

            // Each call creates a new BannerView and destroys the one it replaces, whose events are
            // no longer heard.
            if (_bannerView != null)
            {
                _bannerView.OnAdLoaded -= OnBannerAddLoaded;
                _bannerView.OnAdFailedToLoad -= OnFailedToLoadBanner;
                _bannerView.Destroy();
            }
            _bannerView = new BannerView(_addMobBannerID, _bannerAddSize, _bannerAddPosition);
            AddsTest._debugLog += "\n Banner Add Requested";
            _bannerView.OnAdLoaded += OnBannerAddLoaded;
            _bannerView.OnAdFailedToLoad += OnFailedToLoadBanner;
            // Create an empty ad request.
            _bannerAddRequest = new AdRequest.Builder().Build();
            // Load the banner with the request.
            _bannerView.LoadAd(_bannerAddRequest);
            // Hidden at once so a cached banner does not appear until showBannerAdd is called.
            _bannerView.Hide();
        }

        /// <summary>
        /// Caches the intestial.
        /// </summary>
        public static void cacheIntestitial()
        {
            // A loaded interstitial is kept rather than replaced.
            if (checkIntestitalStatus())
            {
                return;
            }

            // A new InterstitialAd is created for each request, with its own handlers; the one it
            // replaces is destroyed.
            if (_interstitial != null)
            {
                _interstitial.Destroy();
            }
            _interstitial = new InterstitialAd(_addMobIntestitalID);
            _interstitial.OnAdLoaded += onIntestitialLoaded;
            _interstitial.OnAdFailedToLoad += OnAddFailedtoLoad;
            _interstitial.OnAdClosed += onAddClosed;
            _interstitial.OnAdLeavingApplication += onAddLeavingApplication;
            _request = new AdRequest.Builder().Build();
            _interstitial.LoadAd(_request);
        }

        /// <summary>
        /// Shows the interstitial add.
        /// </summary>
        public static void showInterstitialAdd()
        {
            if (_interstitial != null && _interstitial.IsLoaded())
            {
                _interstitial.Show();

            }
        }

        /// <summary>
        /// Checks the intestital status.
        /// </summary>
        /// <returns><c>true</c>, if intestital status was checked, <c>false</c> otherwise.</returns>
        public static bool checkIntestitalStatus()
        {
            // Null check first, because no interstitial exists before the first cacheIntestitial
            // call.
            if (_interstitial != null && _interstitial.IsLoaded())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Shows the banner add.
        /// </summary>
        public static void showBannerAdd()
        {
            // Banner show, hide and destroy all throw if cacheBannerAdd has not run, since the
            // field is then null.
            _bannerView.Show();
        }

        /// <summary>
        /// Hides the banner add.
        /// </summary>
        public static void hideBannerAdd()
        {
            _bannerView.Hide();
        }

        /// <summary>
        /// Destroies the banner add.
        /// </summary>
        public static void destroyBannerAdd()
        {
            _bannerView.Destroy();
        }

        /// <summary>
        /// Raises the intestetial loaded event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void onIntestitialLoaded(object _sender, System.EventArgs _args)
        {

            // In the start scene the ad shows as soon as it loads, but only while no scene change
            // is in progress.
            if (Application.loadedLevel == 0 && !Application.isLoadingLevel)
            {
                showInterstitialAdd();
            }
            AddsTest._debugLog += "\nIntestital Add Loaded Successfully.";
        }

        /// <summary>
        /// Raises the add failedto load event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void OnAddFailedtoLoad(object _sender, AdFailedToLoadEventArgs _args)
        {

            AddsTest._debugLog += "\nIntestitial Add Failed to Load.";
        }
        /// <summary>
        /// Raises the add closed event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void onAddClosed(object _sender, System.EventArgs _args)
        {
            // Closing the start-up ad in scene 0 activates the preloaded main menu.
            if (Application.loadedLevel == 0)
            {
                IntestitialAdds.loadMainMenu();
            }
            AddsTest._debugLog += "\nIntestitial Add Closed.";
        }

        /// <summary>
        /// Raises the add leaving application event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void onAddLeavingApplication(object _sender, System.EventArgs _args)
        {
            AddsTest._debugLog += "\nAdds is opening.";
        }


        /// <summary>
        /// Raises the banner add loaded event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void OnBannerAddLoaded(object _sender, System.EventArgs _args)
        {
            _bannerAddCacheStatus = true;
            // Hides the banner again once it loads so it stays hidden until showBannerAdd.
            _bannerView.Hide();
            AddsTest._debugLog += "\n Banner Add Loaded";
        }

        /// <summary>
        /// Raises the failed to load banner event.
        /// </summary>
        /// <param name="_sender">Sender.</param>
        /// <param name="_args">Arguments.</param>
        public static void OnFailedToLoadBanner(object _sender, AdFailedToLoadEventArgs _args)
        {

            AddsTest._debugLog += "\nBanner Add Failed To Load." + _args.Message;
        }
        /// <summary>
        /// Raises the did cache interstitial event.
        /// </summary>
        /// <param name="location">Location.</param>
        public static void didCacheInterstitial(CBLocation location)
        {
            // Any cached location sets the flag; it is never cleared after a show.
            _chartBoostCacheStatus = true;
            AddsTest._debugLog += "\nChart Boost Cached.";
        }

        /// <summary>
        /// Start app events listners class.
        /// This class implements the StartApp Events. StartApp events can tells either start app add is loaded
        /// or did not load.
        /// </summary>
        public class StartAppEventsListners : StartAppWrapper.AdEventListener
        {
            /// <summary>
            /// Raises the receive ad event.
            /// </summary>
            public void onReceiveAd()
            {
                _startAppCacheStatus = true;
                AddsTest._debugLog += "\nStart App Cached.";
            }
            /// <summary>
            /// Raises the failed to receive ad event.
            /// </summary>
            public void onFailedToReceiveAd()
            {

            }
        }
    }
}
