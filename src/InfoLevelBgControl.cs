/*
 * Places this object on the left, at the mirror image of the x used by InfoIconEnemyControl, and
 * picks a smaller scale on narrow, short screens.
 */
using UnityEngine;

public class InfoLevelBgControl : MonoBehaviour {
	
	Vector3 position = new Vector3 (-17.37408f, 10f, 10);
	Vector3 scale = UtilsCommon.getScale ();
	
	// Use this for initialization
	void Start () {
		// If getAxis().x is 40, x = -((20 − 13) / 2 + 13) = -16.5.
		position.x = -(((UtilsCommon.getAxis ().x / 2)-13)/2 + 13);
		transform.localPosition = position;
		if (350 < Screen.width && Screen.width < 500 && Screen.height < 400) {
			transform.localScale = new Vector2(4,4.5f);
		}else if(200 < Screen.width && Screen.width < 350 && Screen.height < 400){
			transform.localScale = new Vector2(3,3.5f);
		}else{
			transform.localScale = scale;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
