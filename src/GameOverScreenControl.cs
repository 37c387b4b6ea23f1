using UnityEngine;

/// <summary>
/// The game over screen; nextLevel tells it whether the level was won.
/// </summary>
public class GameOverScreenControl : MonoBehaviour {
	public static bool nextLevel = false;
}
