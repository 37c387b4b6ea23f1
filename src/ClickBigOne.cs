/*
 * Shows a fixed sprite. When a touch begins on this object, it calls a static Java method on the
 * current Android activity through Unity's player class.
 */
using UnityEngine;

public class ClickBigOne : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite [9];
	}

	void Update () {
		
		if (Input.touchCount > 0) {
			
			foreach (Touch touch in Input.touches) {
				// Get the position of the screen is touched
				if (touch.phase == TouchPhase.Began) {
					Vector3 touchObjectPosition = Camera.main.ScreenToWorldPoint (touch.position);
					Vector2 touchObjectPosition2 = new Vector2 (touchObjectPosition.x, touchObjectPosition.y);
					// A zero direction makes the raycast a point test, so it hits only a collider
					// lying under the touch point.
					RaycastHit2D hit = Physics2D.Raycast (touchObjectPosition2, Vector2.zero);
					if (hit.transform != null && hit.transform.gameObject == this.gameObject) {
						using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
							using (AndroidJavaObject javaObj = jc.GetStatic<AndroidJavaObject>("currentActivity"))
							{
								javaObj.CallStatic("startBigOne");
							}
						}
					}
				}
			}
		}
	}
}
