/*
 * Level-4 form of the type-5 tank. It reuses the level-1 movement, collision and firing, and shows
 * sprite 15. On a player bullet it becomes a level-3 tank after 0.05 s and calls randomItem with
 * the seven item prefabs assigned here. Other triggers go to enemyCollisionItem.
 */
using UnityEngine;
using System.Collections;

public class EnemyTankType5Level4Control : EnemyTankType5Level1Control {
	
	public GameObject itemProtected;
	public GameObject itemBomp;
	public GameObject itemBuild;
	public GameObject itemClock;
	public GameObject itemLife;
	public GameObject itemStar;
	public GameObject itemWeapon;
	
	private GameObject tanklv_3; 
	
	// Use this for initialization
	void Start () {
		base.Start ();
		
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[15];
		
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		base.OnCollisionEnter2D (coll);
	}
	
	/*
	 * Wait 0.05S at change enemy ENEMY C
	 */
	IEnumerator changeTank()
	{
		yield return new WaitForSeconds(0.05f);
		
		tanklv_3 = (GameObject)Instantiate(enemyType5Level3);
		
		tanklv_3.transform.parent = parentEnemy.transform;
		
		tanklv_3.transform.localPosition = transform.localPosition;
		tanklv_3.transform.localScale = transform.localScale;

		randomItem (itemProtected, itemBomp, itemBuild, itemClock, itemLife, itemStar, itemWeapon);
		
		Destroy (this.gameObject);
		
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		//dung voi dan player thi thanh ENEMY C
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			// Restarting the coroutine means repeated bullets within 0.05 s still produce a single
			// swap and a single randomItem call.
			StopCoroutine("changeTank");
			StartCoroutine("changeTank");
		}else{
			enemyCollisionItem(otherCollider);
		}
	}
}
