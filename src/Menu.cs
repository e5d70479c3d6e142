using UnityEngine;

/// <summary>
/// Level chosen in the menus; a level started without choosing one is level 1.
/// </summary>
public class Menu : MonoBehaviour {
	public static int CurrentLevel = 1;
	public static string LevelNo = "Level1";
}
