/*
 * Places an icon once at start, using the player background's x formula, moved left by one and a
 * half of its own rendered widths.
 */
using UnityEngine;

public class InfoPlayerIconControl: MonoBehaviour
{
	private Vector3 position=new Vector3(-17.37408f,6f,0);
	private Vector3 scale=new Vector3(2f,2f,1);
	void Start(){
		position.x=-((UtilsCommon.getAxis().x/2-13)/2+13)-3*transform.renderer.bounds.size.x/2;
		transform.localPosition=position;
		// On small screens the icon shrinks and shifts right by 0.9 or 1.5 units. Building the
		// position from a Vector2 leaves z at 0.
		if(350<Screen.width && Screen.width<500 && Screen.height<400){
			transform.localScale=new Vector2(1.5f,1.5f);
			transform.localPosition=new Vector2(position.x+0.9f,position.y);
		}else if(200<Screen.width && Screen.width<350 && Screen.height<400){
			transform.localScale=new Vector2(1.2f,1.2f);
			transform.localPosition=new Vector2(position.x+1.5f,position.y);
		}else{
			transform.localScale=scale;
		}
	}
	void Update () {
		
	}
}
