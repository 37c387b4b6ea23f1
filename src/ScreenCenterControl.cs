using UnityEngine;

public class ScreenCenterControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Ratio to a 388x233 reference: at 776x466 both factors are 2, giving scale (0.95, 0.98).
		Vector2 scaleScreenStandar = new Vector2 (Screen.width / 388f, Screen.height / 233f);
		transform.localPosition = Vector3.zero;
		transform.localScale = new Vector2 (0.475f * scaleScreenStandar.x, 0.49f * scaleScreenStandar.y);

	}
	
	// Update is called once per frame
	void Update () {
	}
}
