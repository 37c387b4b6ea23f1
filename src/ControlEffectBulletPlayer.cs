using UnityEngine;
using System.Collections;

/**
 * Script control the effect of player's bullet
 */

public class ControlEffectBulletPlayer : MonoBehaviour {

	/// <summary>
	/// Static, so one flag is shared by every bullet effect instance.
	/// </summary>
	public static bool setActive;
	
	void Awake(){
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[43];
		setActive = false;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator remove(){
		yield return new WaitForSeconds(0.2f);
		gameObject.SetActive(false);
		// Clearing the flag stops Update from starting more coroutines; until then, every frame
		// starts another one.
		setActive = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(setActive == true){
			StartCoroutine("remove");
		}
	}
}
