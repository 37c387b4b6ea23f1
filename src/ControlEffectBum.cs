using UnityEngine;
using System.Collections;

/**
 * Script control the effect bum of bullet
 */

public class ControlEffectBum : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The explosion removes itself 0.5 seconds after it spawns.
		StartCoroutine("removeEffect");
	}
	
	IEnumerator removeEffect(){
		yield return new WaitForSeconds(0.5f);
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
