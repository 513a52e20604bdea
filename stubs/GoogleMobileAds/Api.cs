// Stand-in for the AdMob SDK (GoogleMobileAds.Api), beside the parts of it that src/GoogleMobileAds holds.
// There is no ad server: a load completes inside LoadAd and fails only for an empty ad unit ID; the ads
// that it puts on the screen or takes off are printed to standard output.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize IABBanner = new AdSize(468, 60);
        public static readonly AdSize Leaderboard = new AdSize(728, 90);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);

        /// <summary>
        /// As wide as the screen.
        /// </summary>
        public static AdSize SmartBanner
        {
            get { return new AdSize(Screen.width, 50); }
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public override string ToString()
        {
            return Width + "x" + Height;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// What a banner and an interstitial share: their ad unit and its load.
    /// </summary>
    public abstract class Ad
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        protected readonly string adUnitId;
        protected bool loaded;

        protected Ad(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit ID." });
                return;
            }
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Ad
    {
        private readonly AdSize _size;
        private readonly AdPosition _position;
        private bool _shown;
        private bool _destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
        {
            _size = adSize;
            _position = position;
        }

        public void Show()
        {
            if (loaded && !_destroyed && !_shown)
            {
                _shown = true;
                Console.WriteLine("[AdMob] banner " + _size + " shown at " + _position);
            }
        }

        public void Hide()
        {
            if (_shown)
            {
                _shown = false;
                Console.WriteLine("[AdMob] banner hidden");
            }
        }

        /// <summary>
        /// A destroyed banner shows no more.
        /// </summary>
        public void Destroy()
        {
            if (_shown)
            {
                Console.WriteLine("[AdMob] banner destroyed");
            }
            _shown = false;
            _destroyed = true;
        }
    }

    public class InterstitialAd : Ad
    {
        /// <summary>
        /// The interstitial on the screen, if any.
        /// </summary>
        private static InterstitialAd _onScreen;

        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd(string adUnitId) : base(adUnitId)
        {
        }

        /// <summary>
        /// Releases the ad; one on the screen stays until the player closes it.
        /// </summary>
        public void Destroy()
        {
            loaded = false;
        }

        /// <summary>
        /// True from its load until it is shown.
        /// </summary>
        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                _onScreen = this;
                Console.WriteLine("[AdMob] interstitial shown");
            }
        }

        /// <summary>
        /// The player closes the interstitial on the screen; false when there is none.
        /// </summary>
        public static bool Close()
        {
            InterstitialAd closing = _onScreen;
            if (closing == null)
            {
                return false;
            }
            _onScreen = null;
            Console.WriteLine("[AdMob] interstitial closed");
            closing.OnAdClosed?.Invoke(closing, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The player taps the interstitial on the screen; false when there is none.
        /// </summary>
        public static bool Tap()
        {
            _onScreen?.OnAdLeavingApplication?.Invoke(_onScreen, EventArgs.Empty);
            return _onScreen != null;
        }
    }
}
