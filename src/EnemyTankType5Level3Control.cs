using UnityEngine;
using System.Collections;

public class EnemyTankType5Level3Control : EnemyTankType5Level1Control {

	/// <summary>
	/// Prefab this level turns into when shot.
	/// </summary>
	public GameObject enemyType5Level2;


	private GameObject tank_lv_2;

	// Use this for initialization
	void Start () {
		base.Start();
		
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[14];
		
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
		// After the short delay a level 2 tank replaces this one at the same position and scale.
		yield return new WaitForSeconds(0.05f);
		
		tank_lv_2 = (GameObject)Instantiate(enemyType5Level2);
		
		tank_lv_2.transform.parent = parentEnemy.transform;
		
		tank_lv_2.transform.localPosition = transform.localPosition;
		tank_lv_2.transform.localScale = transform.localScale;


		Destroy (this.gameObject);
		
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		//dung voi dan player thi thanh ENEMY C
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			// Level 3 tanks ignore Item_live and the other items handled in the base class,
			// leaving them to enemyCollisionItem.
			StopCoroutine("changeTank");
			StartCoroutine("changeTank");
		}else{
			enemyCollisionItem(otherCollider);
		}
	}
}
