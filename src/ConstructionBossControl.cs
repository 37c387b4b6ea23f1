using UnityEngine;

public class ConstructionBossControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		// Sprite index into a shared list that must be filled before Start.
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[28];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
