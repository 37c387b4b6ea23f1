/*
 * Places and scales a background sprite once at start. Its x lands halfway between -13 and
 * -getAxis().x/2, so an axis x of 40 gives -16.5, and small screens get fixed scales.
 */
using UnityEngine;

public class InfoPlayerBgControl: MonoBehaviour
{		
	private Vector3 position=new Vector3(-17.37408f,6f,10f);
	private Vector3 scale=UtilsCommon.getScale();
	void Start(){
		position.x=-((UtilsCommon.getAxis().x/2-13)/2+13);
		transform.localPosition=position;
		if(350<Screen.width && Screen.width<500 && Screen.height<400){
			transform.localScale=new Vector2(4f,4.5f);
		}else if(200<Screen.width && Screen.width<350 && Screen.height<400){
			transform.localScale=new Vector2(3f,3.5f);
		}else{
			transform.localScale=scale;
		}
	}
	
	void Update () {
		
	}
}
