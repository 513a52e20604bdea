using UnityEngine;

/// <summary>
/// Re-caches the ad networks picked in the inspector when the app loses or gains focus or a level
/// loads.
/// </summary>
public class AddsEventHandler : MonoBehaviour
{
	/// <summary>
	/// Caching admob intestitial.
	/// </summary>
	[SerializeField]
	private bool _cacheAdmobIntestitial;

	/// <summary>
	/// Caching admob banner.
	/// </summary>
	[SerializeField]
	private bool _cacheAdmobBanner;

	/// <summary>
	/// Caches the start app service.
	/// </summary>
	[SerializeField]
	private bool _cacheStartApp;

	/// <summary>
	/// Caches the haze.
	/// </summary>
	[SerializeField]
	private bool _cacheHeyzapp;

	/// <summary>
	/// Caches the chart boost.
	/// </summary>
	[SerializeField]
	private bool _cacheChartBoost;

	/// <summary>
	/// Caches the unity add.
	/// </summary>
	[SerializeField]
	private bool _cacheUnityAdd;

    /// <summary>
    /// Whether to cache adds when focus or in from the game is lost.
    /// </summary>
	[SerializeField]
	private bool _cacheOnLosingFocus;
    /// <summary>
    /// Whether to cache adds when application returns from back ground.
    /// </summary>
	[SerializeField]
	private bool _cacheOnGainingFocus;
    /// <summary>
    /// Whether to cache adds when new level or scene is loaded.
    /// </summary>
	[SerializeField]
	private bool _cacheOnLevelLoading;


	/// <summary>
	/// Loading scene index.
	/// </summary>
	[SerializeField]
	private int _loadingSceneIndex;

	/// <summary>
	/// Unity passes false when focus is lost and true when it returns; each case has its own
	/// inspector switch.
	/// </summary>
	void OnApplicationFocus(bool _focusStatus)
	{
		if (! _focusStatus) {
			if(_cacheOnLosingFocus)
			{
				addsCacheCheck();
			}
			AddsTest._debugLog += "\n Application Focus Lost.";
		} else {
			if(_cacheOnGainingFocus)
			{
				addsCacheCheck();
			}
			AddsTest._debugLog += "\n Application Resumes.";
		}
	}
	void OnLevelWasLoaded(int _loadedLevel)
	{
		if (_cacheOnLevelLoading) {
			// Skips the loading scene, so the start-up interstitial handling there is not run a
			// second time.
			if(Application.loadedLevel != _loadingSceneIndex)
			{
				addsCacheCheck();
			}
		}
		AddsTest._debugLog = AddsTest._debugLog + "\n New Level Loaded " + _loadedLevel;
	}
    /// <summary>
    /// Check what add or banner is cached and which one are not.
    /// Based on this information it decides to cache the add.
    /// </summary>
	private void addsCacheCheck()
	{
		if (_cacheAdmobBanner) {
			BannerAdds.autoBannerCache();
		} 
		if (_cacheAdmobIntestitial) {
			// In scene 0 this can show an interstitial that is already loaded, not only cache one.
			IntestitialAdds.autocacheIntestitialAdds();
		}
		if (_cacheStartApp) {
			StartAppAdds.autoCacheStartApp();
		}
		
		if (_cacheHeyzapp) {
			HeyzappAdds.autoHeyzappCache();
		}
		if (_cacheUnityAdd) {
			UnityAdds.autoCacheUnityAdds();
		}
		if (_cacheChartBoost) {
			ChartboostAdds.autoChartBoostCache ();
		}
	}
}
