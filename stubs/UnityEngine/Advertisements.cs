// Stand-in for Unity Ads (UnityEngine.Advertisements). There is no ad server: Initialize makes an ad ready at
// once unless the game ID is empty; a shown one is printed to standard output.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool _testMode;
        private static bool _ready;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string appId, bool testMode)
        {
            if (!string.IsNullOrEmpty(appId))
            {
                isInitialized = true;
                _testMode = testMode;
                _ready = true;
            }
        }

        public static bool IsReady()
        {
            return _ready;
        }

        public static void Show()
        {
            if (_ready)
            {
                _ready = false;
                Console.WriteLine(_testMode ? "[UnityAds] test ad shown" : "[UnityAds] ad shown");
            }
        }
    }
}
