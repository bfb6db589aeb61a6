using UnityEngine;

/// <summary>
/// Main menu: the mission mode and level chosen there, and the stars collected.
/// </summary>
public class UIController : MonoBehaviour {

	public static int SelectedMissionMode = 1, SelectedLevel = 1, LevelStar;
}
