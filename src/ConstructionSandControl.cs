using UnityEngine;

public class ConstructionSandControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		// Sprite index into the shared list; it must be filled before Start.
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[31];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
