// Stand-in for the StartApp SDK's Unity wrapper. There is no ad server: after init, a load completes inside
// loadAd; the ads that it puts on the screen or takes off are printed to standard output.
using System;
using System.Collections.Generic;

namespace StartApp
{
    public class StartAppWrapper
    {
        public interface AdEventListener
        {
            void onReceiveAd();
            void onFailedToReceiveAd();
        }

        public enum BannerType
        {
            AUTOMATIC
        }

        public enum BannerPosition
        {
            BOTTOM,
            TOP
        }

        private static bool _initialized;
        private static bool _loaded;
        private static HashSet<BannerPosition> _banners;

        public static void init()
        {
            _initialized = true;
        }

        public static void loadAd()
        {
            loadAd(null);
        }

        /// <summary>
        /// Loads an ad once init has run, and tells the listener whether it was received.
        /// </summary>
        public static void loadAd(AdEventListener listener)
        {
            _loaded = _initialized;
            if (listener != null && _loaded)
            {
                listener.onReceiveAd();
            }
            else if (listener != null)
            {
                listener.onFailedToReceiveAd();
            }
        }

        public static void showAd()
        {
            if (_loaded)
            {
                _loaded = false;
                Console.WriteLine("[StartApp] ad shown");
            }
        }

        /// <summary>
        /// Shows the loaded ad and takes the back press, or leaves it to the app when none is loaded.
        /// </summary>
        public static bool onBackPressed(string gameObjectName)
        {
            if (!_loaded)
            {
                return false;
            }
            showAd();
            return true;
        }

        public static void addBanner(BannerType type, BannerPosition position)
        {
            if ((_banners ??= new HashSet<BannerPosition>()).Add(position))
            {
                Console.WriteLine("[StartApp] banner shown at " + position);
            }
        }

        public static void removeBanner(BannerPosition position)
        {
            if (_banners != null && _banners.Remove(position))
            {
                Console.WriteLine("[StartApp] banner removed from " + position);
            }
        }
    }
}
