using UnityEngine;

public class ScreenRightControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Screens matching neither branch, such as 800x480 or 1200x300, keep their scene-set
		// scale.
		if (Screen.width <= 500 && Screen.height <= 400)
        {
			transform.localScale = new Vector3(4.7f, 5.4f, 1);
        }
        else if (Screen.width >= 1136 && Screen.height >= 640)
        {
			transform.localScale = new Vector3(5.8f, 5.4f, 1);
        }
	}
	
	// Update is called once per frame
	void Update () {

	}
}
