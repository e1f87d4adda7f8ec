using UnityEngine;

/// <summary>
/// The PlayerPrefs keys of the four sharks; each is set to 1 once that shark is bought.
/// </summary>
public class SharkGameEnum {
	public static string[] _sharkBought = {"_shark1Bought", "_shark2Bought", "_shark3Bought", "_shark4Bought"};
}
