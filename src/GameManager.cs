using UnityEngine;

/// <summary>
/// The game scene's manager, of which the menu uses only nextLevel: the game scene sets it when the
/// player asks for the next level, and the menu's Update then opens its level screen.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static bool nextLevel;
}
