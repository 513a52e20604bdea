using UnityEngine;
using StartApp;
/// <summary>
/// Start App back plugin.
/// This class place the start app back functionality on back button
/// of the device. When we press back button than this adds play and cached itself.
/// NOTE: Please make sure that in your StartApp console you have allowed the back functionality in your
/// Application or else this will not work.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Preloads a StartApp ad so one is ready when the back button is pressed.
        StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back button is reported as Escape.
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			// onBackPressed returns false when StartApp does not handle back, and only then does
			// the app quit.
			if (! StartAppWrapper.onBackPressed(this.gameObject.name)) 
			{
				exit();
			}
		}
	}
	/// <summary>
	/// exit this app. Applcation does not exit if start app back
	/// add is enabled. Quits the game.
	/// </summary>
	private void exit()
	{
		Application.Quit ();
	}
   

}
