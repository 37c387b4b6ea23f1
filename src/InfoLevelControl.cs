using UnityEngine;

/// <summary>
/// Shows the current level number as text each frame.
/// </summary>
public class InfoLevelControl : MonoBehaviour {
	
	private TextMesh text;
	
	// Use this for initialization
	void Start () {
		// The sorting layer is set so the text draws on that layer rather than the default one.
		transform.gameObject.renderer.sortingLayerName = "child_map";
		text = (TextMesh)transform.GetComponent(typeof(TextMesh));
	}
	
	// Update is called once per frame
	void Update () {
		// The text is rebuilt every frame, so a change to SelectLevelScreenControl.level appears on the
		// next frame without any notification.
		text.text = "Level "+SelectLevelScreenControl.level.ToString();
	}
}
