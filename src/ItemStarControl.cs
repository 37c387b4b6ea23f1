/*
 * Pickup that runs the shared ItemControl start-up and trigger sound, then shows sprite 40.
 */
using UnityEngine;

public class ItemStarControl : ItemControl {	
	// Use this for initialization
	void Start () {
		base.Start();
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[40];
	}
	void OnTriggerEnter2D(Collider2D otherCollider){
		base.OnTriggerEnter2D(otherCollider);
	}
}
