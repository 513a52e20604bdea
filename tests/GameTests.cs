using System;
using System.IO;
using System.Reflection;
using AddsHandler;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example as a player would, from a fresh game, and reads what it prints.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Holds everything printed since the last Reset.
    /// </summary>
    private StringWriter _output;

    /// <summary>
    /// Gives every static of the game and the stand-ins its value of a fresh start, and catches what is
    /// printed.
    /// </summary>
    private void Reset()
    {
        // Each test starts a fresh game, so every static in the game's assembly goes back to its
        // default.
        foreach (Type type in typeof(AddsTest).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Const and readonly fields are skipped. So are the statics of open generic types,
                // which have no storage to set.
                if (!field.IsLiteral && !field.IsInitOnly && !type.ContainsGenericParameters)
                {
                    // Value types get their zero value, as in 0 or false. References get null.
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
        }
        // Set to empty rather than null, because Print reads its Length.
        AddsTest._debugLog = string.Empty;
        _output = new StringWriter();
        Console.SetOut(_output);
    }

    /// <summary>
    /// What the example prints: [0] for its first frame, [i] after the i-th command.
    /// </summary>
    private string[] Run(string commands, params string[] args)
    {
        Reset();
        // One command per line. The end of the string ends the input and the loop.
        Console.SetIn(new StringReader(commands));
        Program.Main(args);
        // Block [i] begins with the i-th command's text, since its echo "> " follows a newline.
        return _output.ToString().Split("\n> ");
    }

    private string Printed(Action action)
    {
        // Only what the action prints is returned.
        int before = _output.GetStringBuilder().Length;
        action();
        return _output.ToString().Substring(before);
    }

    private static int Count(string text, string part)
    {
        // N occurrences split the text into N+1 pieces. For example, "a-a" split on "a" gives 3
        // pieces, so 2.
        return text.Split(part).Length - 1;
    }

    [Fact]
    public void StartUpInterstitialShowsInTheSplashAndClosingItActivatesTheMainMenu()
    {
        // One second is under the default loading time of 5, so only the close leaves the splash.
        string[] blocks = Run("wait 1\nclose");
        Assert.Contains("[AdMob] interstitial shown", blocks[0]);
        Assert.Contains("level 0", blocks[1]);
        Assert.Contains("level 1", blocks[2]);
    }

    [Fact]
    public void MainMenuIsActivatedAfterItsLoadingTimeWhenTheAdIsNotClosed()
    {
        // After 2.5 s of a 3 s loading time the splash remains. The next 0.5 s reaches it.
        string[] blocks = Run("wait 2.5\nwait 0.5", "_mainMenuLoadingTime=3");
        Assert.Contains("level 0", blocks[1]);
        Assert.Contains("level 1", blocks[2]);
    }

    [Fact]
    public void InterstitialOnCallShowsOnlyALoadedOneAndLogsTapAndClose()
    {
        // Loading the main menu has cached the next interstitial.
        string[] blocks = Run("close\nclick Show Intestitial\ntap\nclose\nclick Show Intestitial");
        Assert.Contains("[AdMob] interstitial shown", blocks[2]);
        Assert.Contains("log: Adds is opening.", blocks[3]);
        Assert.Contains("log: Intestitial Add Closed.", blocks[4]);
        // The interstitial shown by the first click is not replaced before the second, so nothing
        // shows.
        Assert.DoesNotContain("[AdMob]", blocks[5]);
    }

    [Fact]
    public void CachingKeepsALoadedInterstitialAndCheckingStatusShowsItElseCaches()
    {
        Run("close");
        AddsTest._debugLog = string.Empty;
        // An interstitial is already loaded, so caching again logs nothing.
        IntestitialAdds.cacheIntestitalAdds();
        Assert.Equal(string.Empty, AddsTest._debugLog);
        Assert.Contains("[AdMob] interstitial shown", Printed(IntestitialAdds.checkIntestitialStatus));
        // With none loaded, the second check caches instead of showing. That cache is the only log
        // line.
        Assert.Equal(string.Empty, Printed(IntestitialAdds.checkIntestitialStatus));
        Assert.Equal("\nIntestital Add Loaded Successfully.", AddsTest._debugLog);
    }

    [Fact]
    public void ShowingAnInterstitialBeforeAnyIsCachedDoesNothing()
    {
        // No game has run, so nothing is cached.
        Reset();
        Assert.Equal(string.Empty, Printed(IntestitialAdds.showIntestitialAdds));
    }

    [Fact]
    public void FailedAdMobLoadsWriteTheirLines()
    {
        // Empty IDs make both AdMob loads fail. Waiting 5 s passes the splash, and losing focus
        // requests the banner again.
        string[] blocks = Run("wait 5\nfocus false", "_admobIntestitialId=", "_bannerAddsId=", "_cacheAdmobBanner=true");
        Assert.Contains("log: Intestitial Add Failed to Load.", blocks[0]);
        Assert.Contains("log: Banner Add Failed To Load.", blocks[1]);
        // A banner that never loaded is requested again.
        Assert.Contains("log: Banner Add Failed To Load.", blocks[2]);
        Assert.DoesNotContain("[AdMob]", string.Concat(blocks));
    }

    [Fact]
    public void BannerShowsOnStartHidesAndShowsOnCallAndHidesWhenItsLevelIsUnloaded()
    {
        // Block [5] follows the wait after "Splash Load", once level 1 is unloaded.
        string[] blocks = Run("close\nclick Hide Banner\nclick Show Banner\nclick Splash Load\nwait 0.1");
        Assert.Contains("[AdMob] banner 320x50 shown at Bottom", blocks[1]);
        Assert.Contains("[AdMob] banner hidden", blocks[2]);
        Assert.Contains("[AdMob] banner 320x50 shown at Bottom", blocks[3]);
        Assert.Contains("[AdMob] banner hidden", blocks[5]);
    }

    [Theory]
    [InlineData("Banner", "320x50")]
    [InlineData("IABBanner", "468x60")]
    [InlineData("Leaderboard", "728x90")]
    [InlineData("MediumRectangle", "300x250")]
    [InlineData("SmarBanner", "800x50")]
    public void BannerSizePicksItsAdSize(string size, string shown)
    {
        Assert.Contains("[AdMob] banner " + shown + " shown at Top", Run("close", "_bannerSize=" + size, "_addPosition=Top")[1]);
    }

    [Theory]
    [InlineData("true", "[AdMob] banner destroyed", false)]
    [InlineData("false", "[AdMob] banner hidden", true)]
    public void UnloadingDestroysTheBannerRatherThanHidingItWhenBothAreSet(string destroy, string unloaded, bool shownAgain)
    {
        // Block [4] follows the close that brings the main menu back.
        string[] blocks = Run("close\nclick Splash Load\nwait 0.1\nclose", "_destroyOnSceneLoad=" + destroy, "_hideBannerOnLoad=true");
        Assert.Contains(unloaded, blocks[3]);
        Assert.Equal(shownAgain, blocks[4].Contains("[AdMob] banner 320x50 shown"));
    }

    [Theory]
    [InlineData("true", 2)]
    [InlineData("false", 1)]
    public void NetworksCacheEveryTimeOrOnlyUntilCached(string everyTime, int caches)
    {
        // The main menu loads twice on this route, so caching every time gives 2.
        string output = string.Concat(Run("close\nclick Splash Load\nwait 0.1\nclose", "_cacheEveryTime=" + everyTime, "_cacheBannerEveryTime=" + everyTime));
        Assert.Equal(caches, Count(output, "log: Start App Cached."));
        Assert.Equal(caches, Count(output, "log: Chart Boost Cached."));
        Assert.Equal(caches, Count(output, "log: Unity Add Cached."));
        Assert.Equal(caches, Count(output, "log: Banner Add Requested"));
    }

    [Fact]
    public void StartAppCachesShowsLoadsTheNextAndShowsAndRemovesBanners()
    {
        string[] blocks = Run("close\nclick Show StartApp\nclick Show StartApp\nclick Start App Banner\nclick Remove Start App Banner");
        // Holds the _applicationID given to Program.
        Assert.Equal("200000001", AddsInstantiater._startAppId);
        Assert.Contains("log: Start App Cached.", blocks[0]);
        Assert.Contains("[StartApp] ad shown", blocks[2]);
        Assert.Contains("[StartApp] ad shown", blocks[3]);
        Assert.Contains("[StartApp] banner shown at TOP", blocks[4]);
        Assert.Contains("[StartApp] banner removed from TOP", blocks[5]);
        Assert.Contains("[StartApp] banner shown at BOTTOM", Printed(StartAppAdds.showStartAppBannerBottom));
        Assert.Contains("[StartApp] banner removed from BOTTOM", Printed(StartAppAdds.removeBannerBottom));
    }

    [Fact]
    public void BackShowsAStartAppAdAndQuitsWhenStartAppDoesNotTakeIt()
    {
        // The second back quits the app, so the click is never read. That leaves the first frame
        // plus three commands.
        string[] blocks = Run("close\nback\nback\nclick Show StartApp");
        Assert.Contains("[StartApp] ad shown", blocks[2]);
        Assert.DoesNotContain("the app quit", blocks[2]);
        Assert.Contains("the app quit", blocks[3]);
        Assert.Equal(4, blocks.Length);
    }

    [Fact]
    public void HeyzapStartsIsMarkedCachedAndShows()
    {
        string[] blocks = Run("close\nclick Heyzapp Add");
        Assert.Contains("log: HazeApp Add Cached.", blocks[0]);
        Assert.True(AddsInstantiater._hazeCacheStatus);
        Assert.Contains("[Heyzap] interstitial shown", blocks[2]);
    }

    [Fact]
    public void UnityAdsAndHeyzapAreMarkedCachedOnlyByTheCallAfterTheOneThatStartsThem()
    {
        // Empty input runs only the first frame, in the splash.
        Run("");
        Assert.False(AddsInstantiater._hazeCacheStatus);
        Assert.False(AddsInstantiater._unityCacheStatus);
        // The splash has already made the starting call, so each of these is the second.
        HeyzappAdds.autoHeyzappCache();
        UnityAdds.autoCacheUnityAdds();
        Assert.True(AddsInstantiater._hazeCacheStatus);
        Assert.True(AddsInstantiater._unityCacheStatus);
    }

    [Fact]
    public void UnityAdsAreMarkedCachedShownInTestModeAndReCachedAfterTheShow()
    {
        string[] blocks = Run("close\nclick Unity Add\nfocus false\nfocus true");
        Assert.Contains("log: Unity Add Cached.", blocks[1]);
        Assert.Contains("[UnityAds] test ad shown", blocks[2]);
        Assert.Contains("log: Unity Add Cached.", blocks[4]);
    }

    [Fact]
    public void ChartboostCachesAndShowsWhatIsCached()
    {
        // The second show, with nothing cached again, shows nothing.
        string[] blocks = Run("close\nclick Show Chart Boost\nclick Show Chart Boost\nclick Cache Chart Boost\nclick Show Chart Boost");
        Assert.Contains("log: Chart Boost Cached.", blocks[0]);
        Assert.Contains("[Chartboost] interstitial shown at Default", blocks[2]);
        Assert.DoesNotContain("[Chartboost]", blocks[3]);
        Assert.Contains("log: Chart Boost Cached.", blocks[4]);
        Assert.Contains("[Chartboost] interstitial shown at Default", blocks[5]);
    }

    [Fact]
    public void ChartboostCachesOnlyWithTheIDsItIsGiven()
    {
        // With an empty signature ID nothing is cached. Given both IDs directly, it caches.
        Assert.DoesNotContain("Chart Boost Cached.", string.Concat(Run("close", "_chartBoostSignatureID=")));
        ChartboostAdds.setChartBoostIDs("0a1b2c3d", "4e5f6a7b");
        ChartboostAdds.cacheChartBoost();
        Assert.EndsWith("\nChart Boost Cached.", AddsTest._debugLog);
    }

    [Fact]
    public void ReCachesEachNetworkOnFocusLostFocusRegainedAndLevelLoaded()
    {
        string[] blocks = Run("close\nclick Show Intestitial\nfocus false\nclick Show Intestitial\nfocus true");
        Assert.Contains("log: Intestital Add Loaded Successfully.", blocks[1]);
        Assert.Contains("log: Intestital Add Loaded Successfully.", blocks[3]);
        Assert.Contains("log: Intestital Add Loaded Successfully.", blocks[5]);
        // As if no StartApp, Heyzap or Chartboost ad had come yet.
        AddsInstantiater._startAppCacheStatus = AddsInstantiater._hazeCacheStatus = AddsInstantiater._chartBoostCacheStatus = false;
        // Only Start App and Chart Boost write log lines here. Heyzap is checked by its status.
        Player.Focus(false);
        Assert.Contains("\nStart App Cached.\nChart Boost Cached.", AddsTest._debugLog);
        Assert.True(AddsInstantiater._hazeCacheStatus);
    }

    [Theory]
    [InlineData("_loadingSceneIndex=1")]
    [InlineData("_cacheOnLevelLoading=false")]
    [InlineData("_cacheUnityAdd=false")]
    public void LevelLoadDoesNotReCacheTheLoadingLevelNorWhatIsSwitchedOff(string arg)
    {
        string[] blocks = Run("close", arg);
        Assert.Contains("log: New Level Loaded 1", blocks[1]);
        Assert.DoesNotContain("Unity Add Cached.", blocks[1]);
    }

    [Theory]
    [InlineData("_cacheOnLosingFocus=false", "focus false", "focus true")]
    [InlineData("_cacheOnGainingFocus=false", "focus true", "focus false")]
    public void EachFocusChangeReCachesOnlyWhenItsOwnSwitchIsOn(string off, string skipped, string cached)
    {
        // The interstitial is shown first so that only a re-cache can log a load.
        string[] blocks = Run("close\nclick Show Intestitial\n" + skipped + "\n" + cached, off);
        Assert.DoesNotContain("Intestital Add Loaded", blocks[3]);
        Assert.Contains("log: Intestital Add Loaded Successfully.", blocks[4]);
    }

    // The buttons of the banner and of each network are pressed in their own tests.
    [Theory]
    [InlineData("click Show Intestitial\nclick Cache Intestitial", "log: Intestital Add Loaded Successfully.")]
    [InlineData("click Clear Log", "log: (cleared)")]
    [InlineData("click Intestital Status", "log: Intestital Loaded")]
    [InlineData("click Show Intestitial\nclick Intestital Status", "log: Intestital Not Loaded")]
    public void EachTestScreenButtonDoesItsAction(string clicks, string result)
    {
        string[] blocks = Run("close\n" + clicks);
        Assert.Contains(result, blocks[blocks.Length - 1]);
    }

    [Theory]
    [InlineData(1, 1500)]
    [InlineData(2, 3000)]
    [InlineData(3, 4500)]
    [InlineData(4, 6000)]
    public void ShopShowsTheCarsPriceAndUnlocksItWhenTheCoinsCoverIt(int car, int price)
    {
        // The price is 1500 per car number. Coins one short leave the unlock button hidden. Price
        // plus 100 unlocks, which leaves 100 coins.
        string[] blocks = Run("close\nprefs car " + car + "\nprefs coins " + (price - 1) + "\nunlock\nprefs coins " + (price + 100) + "\nunlock");
        Assert.Contains("shop: price image " + car + ", unlock button hidden, play button hidden, coins " + (price - 1), blocks[3]);
        Assert.Contains("the unlock button is not shown", blocks[4]);
        Assert.Contains("shop: price image " + car + ", unlock button shown, play button hidden", blocks[5]);
        Assert.Contains("shop: price image none, unlock button hidden, play button shown, coins 100", blocks[6]);
    }
}
