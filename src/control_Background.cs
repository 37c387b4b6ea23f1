using UnityEngine;

public class control_Background : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Scales against an 800x479 reference, e.g. 1600x958 gives (2, 2).
		Vector2 background = new Vector2(Screen.width / 800f, Screen.height / 479f);
		transform.localPosition = Vector3.zero;
		transform.localScale = background;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
