using UnityEngine;
using System.Collections;
using AddsHandler;
/// <summary>
/// Controls Intestetial Add Service.
/// </summary>
public class IntestitialAdds : MonoBehaviour
{
	[SerializeField]
	private string _admobIntestitialId;

	/// <summary>
	/// Static so that loadMainMenu, called from the ad closed callback, can reach the pending scene
	/// load.
	/// </summary>
	private static AsyncOperation _localAsyncOperation;
	/// <summary>
	/// Main menu loading time.
	/// </summary>
	[SerializeField]
	private float _mainMenuLoadingTime;

	/// <summary>
	/// Sets up the intestitial add, starts loading the main menu in the background
	/// and activates it after the main menu loading time.
	/// </summary>
	void Start ()
	{
		_localAsyncOperation = null;

        // The ID must be set before autocacheIntestitialAdds builds the InterstitialAd from it.
        AddsInstantiater.setIntestitialAddsID(_admobIntestitialId);
        autocacheIntestitialAdds();
        StartCoroutine("loadLevelAsyncnorously");
        // Activates the main menu after _mainMenuLoadingTime seconds even if no ad is closed, so
        // the game does not wait on the ad.
        Invoke("localMainMenuLoading", _mainMenuLoadingTime);
	}

	/// <summary>
	/// Caches the intestital adds.
	/// </summary>
	public static void cacheIntestitalAdds()
	{
		AddsInstantiater.cacheIntestitial ();
	}

	/// <summary>
	/// Shows the intestitial adds.
	/// </summary>
	public static void showIntestitialAdds()
	{
		AddsInstantiater.showInterstitialAdd ();
	}

	/// <summary>
	/// Checks the intestitial status call this at the end of your level e.g. boss has been killed or level is finished. 
    /// It gets the status of intestital Adds.
	/// </summary>
	public static void checkIntestitialStatus()
	{
		if (AddsInstantiater.checkIntestitalStatus ()) {
			showIntestitialAdds();
		}else
		{

			cacheIntestitalAdds();
		}
	}
	/// <summary>
	/// Caching Interestital every time it restarts or the scene restart.
	/// </summary>
	public static void autocacheIntestitialAdds()
	{
		// If no ad is loaded yet, one is requested; if one is already loaded and this is scene 0,
		// it is shown at once.
		if (!AddsInstantiater.checkIntestitalStatus ())
		{
			cacheIntestitalAdds();
		}else if(Application.loadedLevel == 0)
		{
			showIntestitialAdds();
		}
	}
    /// <summary>
    /// Loads the main menu.
    /// </summary>
    public static void loadMainMenu()
    {
        // Throws if called before loadLevelAsyncnorously has started the load, since the field is
        // then null.
        _localAsyncOperation.allowSceneActivation = true;
    }
    /// <summary>
    /// Loads level asynchornously.
    /// </summary>
    /// <returns>The level asynchnorously.</returns>
    private IEnumerator loadLevelAsyncnorously()
    {
        // Scene index 1 is taken as the main menu; it loads in the background but stays inactive
        // until allowSceneActivation is set to true.
        _localAsyncOperation = Application.LoadLevelAsync(1);
        _localAsyncOperation.allowSceneActivation = false;
        yield return _localAsyncOperation;
    }
    /// <summary>
    /// Locals the main menu loading.
    /// </summary>
    public void localMainMenuLoading()
    {
        _localAsyncOperation.allowSceneActivation = true;
    }
}
