using UnityEngine;

public class ConstructionStoneWallControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[32];
	}
	
	// Update is called once per frame
	void Update () {
		// Removed once the map turns stone walls off.
		if(MapControl.wallStoneShow == false){
			Destroy(this.gameObject);
		}
	}
}
