using UnityEngine;
using AddsHandler;
using Heyzap;

/// <summary>
/// Controls Heyzap Add service.
/// </summary>
public class HeyzappAdds : MonoBehaviour {

	[SerializeField]
	private string _heyzappId;


	/// <summary>
	/// Whether to cache Heyzap every time is loaded or only when wasn't chached.
	/// </summary>
	[SerializeField]
	private bool _cacheEveryTime;

	/// <summary>
	/// Stores the Heyzap ID before caching, since cacheHeyzapp passes it to HeyzapAds.Start.
	/// </summary>
	void Start () {
		AddsInstantiater.setHeyzappId (  _heyzappId);
		if (_cacheEveryTime) {
			cacheHeyzappAdds();
		} else {
			if( !AddsInstantiater._hazeCacheStatus)
			{
				cacheHeyzappAdds();
			}
		}
	}
	
	/// <summary>
	/// Shows the haze add.
	/// </summary>
	public static void showHeyzappAdds()
	{
		AddsInstantiater.showHeyzappIntestitial ();
	}

	/// <summary>
	/// Caches the haze add.
	/// </summary>
	public static void cacheHeyzappAdds()
	{
		AddsInstantiater.cacheHeyzapp ();
	}
	/// <summary>
	/// Caching Haze App autonomously whenever the level restarts or scene restarts.
	/// </summary>
	public static void autoHeyzappCache()
	{
		// The flag is only set when cacheHeyzapp finds an interstitial already available, so an
		// unconfirmed start leads to another call here.
		if (!AddsInstantiater._hazeCacheStatus) {
			cacheHeyzappAdds ();
		}
	}
}
