using UnityEngine;

public class ConstructionBrickWallControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		// Removed once the map turns brick walls off.
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[29];
	}
	
	// Update is called once per frame
	void Update () {
		if(MapControl.wallBrickShow == false){
			Destroy(this.gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		// nếu va vào tường thì destroy tườnh
		if(otherCollider.gameObject.tag == "bulletEnemy"){
			Destroy(this.gameObject);
		}
		if(otherCollider.gameObject.tag == "bulletPlayer"){
			Destroy(this.gameObject);
		}
	}
}
