using UnityEngine;
using AddsHandler;
/// <summary>
/// Controls Start App Adds Service to the game. 
/// </summary>
public class StartAppAdds : MonoBehaviour {
    /// <summary>
    /// Application ID to run StartApp service.
    /// </summary>
    [SerializeField]
	private string _applicationID;
    /// <summary>
    /// Account ID to run StartApp service.
    /// </summary>
    [SerializeField]
	private string _accountID;
    /// <summary>
    /// Whether to cache Start App every time is loaded or only when wasn't chached.
    /// </summary>
    [SerializeField]
	private bool _cacheEveryTime;

    /// <summary>
    /// Stores the StartApp IDs, then caches every time or only until a StartApp ad has been
    /// received.
    /// </summary>
    void Start()
    {
        AddsInstantiater.setStartAppId(_applicationID, _accountID);
        if (_cacheEveryTime)
        {
            AddsInstantiater.cacheStartApp();
        }
        else
        {
            // The flag is static and set only by StartAppEventsListners.onReceiveAd, so it carries
            // over between scenes.
            if (!AddsInstantiater._startAppCacheStatus)
            {
                AddsInstantiater.cacheStartApp();
            }
        }
    }
	/// <summary>
	/// Shows the start app.
	/// </summary>
	public static void showStartApp()
	{
		AddsInstantiater.showStartApp ();
	}

	/// <summary>
	/// Shows the top banner of start app service.
	/// </summary>
	public static void showStartAppBannerTop()
	{
		AddsInstantiater.showStartAppBannerTop ();
	}

	/// <summary>
	/// Shows the banner bottom.
	/// </summary>
	public static void showStartAppBannerBottom()
	{
		AddsInstantiater.showStartAppBannerBottom ();
	}


	/// <summary>
	/// Removes the banner bottom.
	/// </summary>
	public static void removeBannerBottom()
	{
		AddsInstantiater.removeStartAppBannerBottom ();
	}

	/// <summary>
	/// Removes the banner top.
	/// </summary>
	public static void removeBannerTop()
	{
		AddsInstantiater.removeStartAppBannerTop ();
	}
	/// <summary>
	/// Caches the start app.
	/// </summary>
	public static void cacheStartApp()
	{
		AddsInstantiater.cacheStartApp ();
	}
	/// <summary>
	/// Autonomously caches start app service.
	/// </summary>
	public static void autoCacheStartApp()
	{
		// Requests again only while no StartApp ad has been received.
		if (!AddsInstantiater._startAppCacheStatus) {
			AddsInstantiater.cacheStartApp ();
		}
	}
}
