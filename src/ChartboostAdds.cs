using UnityEngine;
using AddsHandler;
using ChartboostSDK;
/// <summary>
/// Controls ChartBoost Add Service.
/// </summary>
public class ChartboostAdds : MonoBehaviour {
	/// <summary>
	/// Chartboost App ID.
	/// </summary>
	[SerializeField]
	private string _chartBoostAppID;
	/// <summary>
	/// Chartboost Signature ID.
	/// </summary>
	[SerializeField]
	private string _chartBoostSignatureID;

	/// <summary>
	/// Whether to cache Chart Boost every time is loaded or only when wasn't chached.
	/// </summary>
	[SerializeField]
	private bool _cacheEveryTime;
	/// <summary>
	/// Caching chart boost Add.
	/// </summary>
	void Start () {
		// IDs are stored before caching because cacheChartBoost reads them to create the
		// Chartboost session.
		AddsInstantiater.setChartBoostId (_chartBoostAppID, _chartBoostSignatureID);
		if (_cacheEveryTime) {
			AddsInstantiater.cacheChartBoost ();
		} else {
			// The cache flag is static and only set by the didCacheInterstitial callback, so it
			// survives scene reloads.
			if( !AddsInstantiater._chartBoostCacheStatus)
			{
				AddsInstantiater.cacheChartBoost();
			}
		}
	}
	
	/// <summary>
	/// Sets the chart boost identifiers.
	/// </summary>
	/// <param name="_appID">Application ID.</param>
	/// <param name="_signatureID">Signature ID.</param>
	public static void setChartBoostIDs(string _appID, string _signatureID)
	{
		AddsInstantiater.setChartBoostId (_appID, _signatureID);
	}
	/// <summary>
	/// Caches the chart boost.
	/// </summary>
	public static void cacheChartBoost()
	{
		AddsInstantiater.cacheChartBoost ();
	}
	/// <summary>
	/// Shows the chart boost intestitial.
	/// </summary>
	public static void showChartBoostIntestitial()
	{
		AddsInstantiater.showChartBoost ();
	}
	/// <summary>
	/// Automatic caching for chart boost Adds.
	/// </summary>
	public static void autoChartBoostCache()
	{
		// Caches only until the first didCacheInterstitial callback; once that flag is set, later
		// calls never request again.
		if( !AddsInstantiater._chartBoostCacheStatus )
		{
			AddsInstantiater.cacheChartBoost();
		}
	}
}
