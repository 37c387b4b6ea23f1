using UnityEngine;

/// <summary>
/// Places the enemy-count icon on the right side of the screen, halfway between x = 13 and the
/// right edge.
/// </summary>
public class InfoIconEnemyControl : MonoBehaviour {
	
	Vector3 position = new Vector3 (17.37408f, 6f, 0);
	Vector3 scale = UtilsCommon.getScale ();
	
	// Use this for initialization
	void Start () {
		// Takes the midpoint between 13 and half the axis width. For example, an axis x of 60
		// gives ((30 - 13) / 2) + 13 = 21.5.
		position.x = ((UtilsCommon.getAxis ().x / 2)-13)/2 + 13;
		transform.localPosition = position;
		transform.localScale = scale;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
