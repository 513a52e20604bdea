// Stand-in for the Chartboost SDK, beside the enums that src/ChartboostSDK holds. There is no ad server: an
// interstitial caches at once when both IDs are set; a shown one is printed to standard output.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        private readonly string _name;

        private CBLocation(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public static class Chartboost
    {
        public static event Action<CBLocation> didCacheInterstitial;

        private static string _appId;
        private static string _appSignature;
        private static HashSet<CBLocation> _cached;

        public static void CreateWithAppId(string appId, string appSignature)
        {
            _appId = appId;
            _appSignature = appSignature;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            if (!string.IsNullOrEmpty(_appId) && !string.IsNullOrEmpty(_appSignature))
            {
                (_cached ??= new HashSet<CBLocation>()).Add(location);
                didCacheInterstitial?.Invoke(location);
            }
        }

        /// <summary>
        /// Shows what is cached at the location, once.
        /// </summary>
        public static void showInterstitial(CBLocation location)
        {
            if (_cached != null && _cached.Remove(location))
            {
                Console.WriteLine("[Chartboost] interstitial shown at " + location);
            }
        }
    }
}
