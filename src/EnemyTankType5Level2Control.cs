using UnityEngine;
using System.Collections;

public class EnemyTankType5Level2Control : EnemyTankType5Level1Control {
	
	/// <summary>
	/// Prefab this level turns into when shot.
	/// </summary>
	public GameObject enemyType5Level1;



	private GameObject tank_lv_1; 

	// Use this for initialization
	void Start () {
		base.Start ();
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[13];
		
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
		
		tank_lv_1 = (GameObject)Instantiate(enemyType5Level1);
		
		tank_lv_1.transform.parent = parentEnemy.transform;
		
		tank_lv_1.transform.localPosition = transform.localPosition;
		tank_lv_1.transform.localScale = transform.localScale;
		
		Destroy (this.gameObject);
		
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		//dung voi dan player thi thanh ENEMY C
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			// The swap runs after 0.05 s; a later bullet in that window restarts it, so one swap runs.
			StopCoroutine("changeTank");
			StartCoroutine("changeTank");
		}
		else if (otherCollider.transform.gameObject.tag == "Item_live") {
			//vat qua => chuyen thanh quai tank_lv_3
			Destroy(this.gameObject);
			GameObject gb;
			gb = (GameObject)Instantiate(enemyType5Level3);
			gb.transform.parent = parentEnemy.transform;
			gb.transform.localPosition = transform.localPosition;
			gb.transform.localScale = transform.localScale;
		}
		else{
			enemyCollisionItem(otherCollider);
		}
	}
}
