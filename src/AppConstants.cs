/*
 * Holds named string constants for use elsewhere; although the class derives from MonoBehaviour,
 * it contains only these constants and no behaviour.
 */
using UnityEngine;

/// <summary>
/// Each member is const, so callers read it as AppConstants.Name without an instance or a scene
/// object.
/// </summary>
public class AppConstants : MonoBehaviour {

	public const string TotalLevel ="totallevel";
	public const string CurrentLevel = "currentlevel";
	/// <summary>
	/// Car constants run from 2 to 8; none is defined for 1.
	/// </summary>
	public const string Car2 = "car2";
	public const string Car3 = "car3";
	public const string Car4 = "car4";
	public const string Car5 = "car5";
	public const string Car6 = "car6";
	public const string Car7 = "car7";
	public const string Car8 = "car8";
	/// <summary>
	/// Level constants run from 2 to 20; none is defined for 1.
	/// </summary>
	public const string Level2 ="level2";
	public const string Level3 ="level3";
	public const string Level4 ="level4";
	public const string Level5 ="level5";
	public const string Level6 ="level6";
	public const string Level7 ="level7";
	public const string Level8 ="level8";
	public const string Level9 ="level9";
	public const string Level10 ="level10";
	public const string Level11 ="level11";
	public const string Level12 ="level12";
	public const string Level13 ="level13";
	public const string Level14 ="level14";
	public const string Level15 ="level15";
	public const string Level16 ="level16";
	public const string Level17 ="level17";
	public const string Level18 ="level18";
	public const string Level19 ="level19";
	public const string Level20 ="level20";

	public const string IS_FIRST_TIME = "isFirstTime";
	public const string Sound = "sound";
	public const string Currency = "currency";

	public const string RemoveAds = "removeAds";

}
