using UnityEngine;

public class ConstructionStoneControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		// Stone uses index 32, shared with both stone wall types.
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[32];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
