using UnityEngine;

public class ConstructionBrickControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		// Same sprite index as the breakable brick wall.
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[29];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
