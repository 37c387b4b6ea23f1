using UnityEngine;

public class ConstructionStoneWall2Control : ConstructionControl {

	// Use this for initialization
	void Start () {
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[32];
	}
	
	// Update is called once per frame
	void Update () {
		// Removed once the map turns this stone wall set off.
		if(MapControl.wallStone2Show == false){
			Destroy(this.gameObject);
		}
	}
}
