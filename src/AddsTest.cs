/*
 * A test screen for advertising calls, drawn with Unity's immediate-mode GUI. Start runs the
 * StartApp setup once, then OnGUI redraws every frame: a read-only log view and a grid of buttons,
 * each passing straight to a static ad helper class. The static _debugLog string is the only
 * shared state, appended by the interstitial actions and emptied by Clear Log.
 */
using UnityEngine;

public class AddsTest : MonoBehaviour {
	
	/// <summary>
	/// Static, so the text outlives this component and survives the scene reload done by
	/// loadSplashScreen.
	/// </summary>
	public static string _debugLog = string.Empty;

	// Use this for initialization
	void Start () {

		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
	}
	
	void OnGUI () {

		// The log fills the left half less 80 px; on a 1280-wide screen it is 560 wide, and the
		// first button column starts at 565.
		GUI.TextArea (new Rect (0, 0, Screen.width/2-80, Screen.height), _debugLog);
		if (GUI.Button (new Rect (Screen.width/2-75, 0, 150, 50), "Cache Intestitial")) {
			cacheInterstitial();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 60, 150, 50), "Show Intestitial")) {
			OnShowInterstitalAdd();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 120, 150, 50), "Clear Log")) {
			onClearLog();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 180, 150, 50), "Show Banner")) {
			OnShowBannerAdd();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 240, 150, 50), "Hide Banner")) {
			OnHideBannerAdd();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 300, 150, 50), "Intestital Status")) {
			intestitialStatus();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 360, 150, 50), "Splash Load")) {
			loadSplashScreen();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 420, 150, 50), "Show StartApp")) {
			showStartApp();
		}

		if (GUI.Button (new Rect (Screen.width/2-75, 490, 150, 50), "Start App Banner")) {
			StartAppAdds.showStartAppBannerTop();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 560, 150, 50), "Remove Start App Banner")) {
			StartAppAdds.removeBannerTop();
		}
		if (GUI.Button (new Rect (Screen.width/2-75, 620, 150, 50), "Heyzapp Add")) {
			HeyzappAdds.showHeyzappAdds();
		}
		// The second column starts at x = width/2+80, which is 720 at width 1280, just right of
		// the first column's edge at 715.
		if (GUI.Button (new Rect (Screen.width/2+80, 0, 150, 50), "Unity Add")) {
			UnityAdds.showUnityAdds();
		}
		if (GUI.Button (new Rect (Screen.width/2+80, 60, 150, 50), "Cache Chart Boost")) {
			ChartboostAdds.cacheChartBoost();
		}
		if (GUI.Button (new Rect (Screen.width/2+80, 120, 150, 50), "Show Chart Boost")) {
			ChartboostAdds.showChartBoostIntestitial();
		}
	}
	void cacheInterstitial () {
		IntestitialAdds.cacheIntestitalAdds ();
	}
	public void OnShowBannerAdd () {
		BannerAdds.showBannerAdd ();
	}
	public void OnHideBannerAdd () {
		BannerAdds.hideBannerAdd ();
	}
	void OnShowInterstitalAdd () {
        IntestitialAdds.showIntestitialAdds();
        // Appended unconditionally after the call, whatever the call did.
        _debugLog += "\nAdd Loaded";
    }
	void onClearLog () {
		_debugLog = string.Empty;
	}
	void intestitialStatus () {
		if (AddsHandler.AddsInstantiater.checkIntestitalStatus ()) {
			_debugLog += "\nIntestital Loaded";		
		} else {
			_debugLog += "\nIntestital Not Loaded";
		}
	}
	public void showStartApp () {
		StartAppAdds.showStartApp ();
	}
    void loadSplashScreen()
    {
        // Reloads the scene at build index 0.
        Application.LoadLevel(0);
    }

}
