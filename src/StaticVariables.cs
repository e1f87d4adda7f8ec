/*
 * Game-wide values kept in static fields, so any script can read or write them without holding a
 * reference; they keep their values across scene loads until reassigned.
 */
using UnityEngine;

public class StaticVariables {
	public static int _levelScore;
	public static bool _sharkDead;
	public static int _presentKillTask=1;
	public static int _sharkSelected;
	public static int _currentLevel;
	public static int _nextLevel;
	public static string _levelToLoad;
	public static int _levelSelected;
	public static string _goToMenu;
	public static string _cumFrom;
	public static bool _nextButtonTap;
	public static string _loadScene;
	public static int _selectedCamAngle;
	public static bool _retryMission;
	public static int kk_theme = 1;

	/// <summary>
	/// Eight separate counters, one for each level from 1 to 8, each starting at zero; adding a
	/// level means adding another field.
	/// </summary>
	public static int _lvl1played;
	public static int _lvl2played;
	public static int _lvl3played;
	public static int _lvl4played;
	public static int _lvl5played;
	public static int _lvl6played;
	public static int _lvl7played;
	public static int _lvl8played;
	public static int _limitInc = 20;
}
