using UnityEngine;

namespace ChartboostSDK
{
	///<summary>
	///Used with the CBLevelType enum to indicate the level from the end user's
	///perspective. This is provided for Chartboost analytics.
	///</summary>
	public enum CBLevelType : int
	{
		/// <summary>
		/// Values start at 1, so default(CBLevelType), which is 0, is not a named member.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	};

	///<summary>
	///
	/// CBClickError is an enum used when (and if) a redirect from a UIWebView fails. 
	/// 
	///</summary>
	public enum CBClickError : int
	{
		/// <summary>
		/// UriInvalid is 0, so an unset CBClickError reads as UriInvalid.
		/// </summary>
		UriInvalid = 0,
		UriUnrecognized = 1,
		AgeGateFailure = 2,
		Internal = 3
	}
	
	///<summary>
	///
	/// CBStatusBarBehavior is an enum used when the Chartboost ad is clicked.
	/// It controls how the status bar (at the top of the user's screen) behaves 
	/// when the Chartboost ad interstitial is displayed. Of course, this setting has no impact
	/// if the status bar has been hidden by the embedding app -- i.e. the app's custom behavior
	/// is honored in this case. By default, the status bar is hidden when the CBStatusBarBehaviorIgnore 
	/// setting is used. Alternately, the CBStatusBarBehaviorRespectButtons and
	/// CBStatusBarBehaviorRespect values ("Respect" values) will show the status bar during
	/// the click action, but only if the status bar is already showing.
	/// Before returning to the embedding application, 
	/// the Chartboost SDK always returns the status bar to its prior-to-click state, so all 
	/// this setting really impacts is what happens while the Chartboost ad is showing. The 
	/// "Respect" values can be useful if the ad has any video, since most app's prefer to
	/// show the status bar in a movie sequence.
	/// 
	///</summary>
	public enum CBStatusBarBehavior : int
	{
		/// <summary>
		/// Ignore is 0 and so is the enum's default value. Per the summary above, it hides the
		/// status bar while the ad is showing.
		/// </summary>
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2
	}	
}
