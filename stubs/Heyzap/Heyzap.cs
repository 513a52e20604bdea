// Stand-in for the Heyzap SDK. There is no ad server: Start fetches an interstitial at once unless the ID is
// empty; a shown one is printed to standard output.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void Start(string publisherId, int options)
        {
            if (!string.IsNullOrEmpty(publisherId))
            {
                HZInterstitialAd.available = true;
            }
        }
    }

    public static class HZInterstitialAd
    {
        internal static bool available;

        public static bool IsAvailable()
        {
            return available;
        }

        /// <summary>
        /// Shows the fetched interstitial; Heyzap fetches the next one at once, so one stays available.
        /// </summary>
        public static void Show()
        {
            if (available)
            {
                Console.WriteLine("[Heyzap] interstitial shown");
            }
        }
    }
}
