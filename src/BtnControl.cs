using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The play screen's pad: four direction buttons, a fire button and a pause button. Holding a
/// direction drives the tank that way, holding fire fires, and both can be held at once.
/// </summary>
public class BtnControl : MonoBehaviour {
	public static bool soundOn = true;
	public static bool verificationControl = false;
	public static Vector3 directionControl = Vector3.up;
	public static bool verificationFire = false;
	public GameObject btnUp;
	public GameObject btnDown;
	public GameObject btnLeft;
	public GameObject btnRight;
	public GameObject btnFire;
	public GameObject btnPause;
	// The button each finger went down on, so lifting that finger releases it.
	private Dictionary<int, GameObject> listTouch = new Dictionary<int, GameObject>();

	void Start () {
		// The pause button stops the clock; a new play screen starts it again.
		Time.timeScale = 1;
		verificationControl = false;
		verificationFire = false;
	}

	void Update () {
		// Once the game is over the pad takes no input.
		if (MapControl.gameOver) {
			return;
		}
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Vector3 wp = Camera.main.ScreenToWorldPoint(touch.position);
				RaycastHit2D hit = Physics2D.Raycast(new Vector2(wp.x, wp.y), Vector2.zero);
				if (hit.transform == null) {
					continue;
				}
				GameObject button = hit.transform.gameObject;
				if (button == btnUp || button == btnDown || button == btnLeft || button == btnRight) {
					listTouch[touch.fingerId] = button;
					directionControl = button == btnUp ? Vector3.up : button == btnDown ? Vector3.down : button == btnLeft ? Vector3.left : Vector3.right;
					verificationControl = true;
				} else if (button == btnFire) {
					listTouch[touch.fingerId] = button;
					verificationFire = true;
				} else if (button == btnPause) {
					// PauseScreenControl's resume undoes these three.
					MapControl.gamePause = true;
					Time.timeScale = 0;
					EnemyControl.enemyPause = true;
				}
			} else if (touch.phase == TouchPhase.Ended && listTouch.ContainsKey(touch.fingerId)) {
				GameObject button = listTouch[touch.fingerId];
				listTouch.Remove(touch.fingerId);
				if (button == btnFire) {
					verificationFire = false;
				} else {
					verificationControl = false;
				}
			}
		}
	}
}
