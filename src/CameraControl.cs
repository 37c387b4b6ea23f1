using UnityEngine;

public class CameraControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// One world unit per 100 pixels, so a 480 px high screen gives size 2.4, which equals
		// sizeDefaultOfCamera.
		camera.orthographicSize = (Screen.height / 100f)/2f;
	}
	
	void Update () {
	
	}
}
