using UnityEngine;
using System.Collections;

public class DeletePopUp : MonoBehaviour {

	// Use this for initialization
	private TouchScreenKeyboard keyboard;
	
	void Start () {
		// Puts the popup on the child_map sorting layer so it draws there.
		transform.gameObject.renderer.sortingLayerName = "child_map";
		StartCoroutine("remove");
	}
	
	IEnumerator remove(){
		// The popup removes itself after 3.5 seconds.
		yield return new WaitForSeconds(3.5f);
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
