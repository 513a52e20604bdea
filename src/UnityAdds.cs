using UnityEngine;
using AddsHandler;
/// <summary>
/// Controls Unity Adds services in the game.
/// </summary>
public class UnityAdds : MonoBehaviour {

	/// <summary>
	/// Unity advert unity add ID.
	/// </summary>
	[SerializeField]
	private string _unityAddID;

    /// <summary>
	/// Whether to cache Unity Adds every time is loaded or only when wasn't chached.
	/// </summary>
	[SerializeField]
	private bool _cacheEveryTime;
	
	/// <summary>
	/// To place unity ad method in the test mode or disable it for release.
	/// </summary>
	[SerializeField]
	private bool _testMode;
	/// <summary>
	/// Caching Unity Adds .
	/// </summary>
	void Start () {
		AddsInstantiater.setUnityAddId (_unityAddID);
		AddsInstantiater.setUnityAddMode (_testMode);

		// Both branches end in AddsInstantiater.cacheUnityAdd; cacheUnityAdds is only a wrapper
		// for it.
		if (_cacheEveryTime) {
			cacheUnityAdds();
		} else {
			if( !AddsInstantiater._unityCacheStatus)
			{
				AddsInstantiater.cacheUnityAdd();
			}
		}
	}
	/// <summary>
	/// Caches the unity adds.
	/// </summary>
	public static void cacheUnityAdds()
	{
		AddsInstantiater.cacheUnityAdd ();

	}

    /// <summary>
    /// Shows the unity adds
    /// </summary>
    public static void showUnityAdds()
    {
        // The flag is cleared before showing so the next autoCacheUnityAdds call checks readiness
        // again.
        AddsInstantiater._unityCacheStatus = false;
        AddsInstantiater.showUnityAdd();
    }
	/// <summary>
	/// Caching Unity Adds autonomously when loading or re-staring the game or scene. 
	/// </summary>
	public static void autoCacheUnityAdds()
	{
		// Rechecks readiness only while the flag is false; it turns true only in cacheUnityAdd
		// when an ad is ready.
		if (!AddsInstantiater._unityCacheStatus) {
			AddsInstantiater.cacheUnityAdd ();
		}
	}
}
