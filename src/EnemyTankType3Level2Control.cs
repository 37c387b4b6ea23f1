/*
 * Type 3 tank at level 2. It reuses the level-1 movement, firing and sand handling, swaps the
 * sprite after the base Start, and takes damage by dropping a level. A player bullet starts
 * changeTank, which after 0.05 seconds spawns the level-1 prefab in its place and destroys this
 * one. collisionBullet makes any further hits before then do nothing. Item_live raises it to level
 * 3, and other items go to enemyCollisionItem.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using DG.Tweening;

public class EnemyTankType3Level2Control : EnemyTankType3Level1Control {
	public GameObject enemyType3Level1;
	private GameObject tank_lv_1;
	private bool collisionBullet;

	/// <summary>
	/// Runs the base Start first so the grid search and first Move happen, then replaces the sprite
	/// that Awake set.
	/// </summary>
	void Start () {
		base.Start ();
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[17];
		collisionBullet = false;
	}

	void Update () {
		base.Update();
	}

	void OnTriggerExit2D(Collider2D other){
		base.OnTriggerExit2D(other);
	}

	IEnumerator changeTank(){
		yield return new WaitForSeconds (0.05f);
		tank_lv_1 = (GameObject)Instantiate (enemyType3Level1);
		tank_lv_1.transform.parent = parentEnemy.transform;
		tank_lv_1.transform.localPosition = this.transform.localPosition;
		tank_lv_1.transform.localScale = this.transform.localScale;
		Destroy (this.gameObject);
	}

	void OnDestroy() {
		base.OnDestroy();
	}

	void OnTriggerEnter2D (Collider2D otherCollider) {
		if(otherCollider.gameObject.CompareTag("DontShowTank1")){
			EnemyControl.listPositionCanShow_1.Add(otherCollider.gameObject);
			return;
		}
		if(otherCollider.gameObject.CompareTag("DontShowTank2")){
			EnemyControl.listPositionCanShow_2.Add(otherCollider.gameObject);
			return;
		}
		if(otherCollider.gameObject.CompareTag("DontShowTank3")){
			EnemyControl.listPositionCanShow_3.Add(otherCollider.gameObject);
			return;
		}
		if(otherCollider.transform.gameObject.tag == "construction_sand"){
			if(sand.Count == 0){
				speed = 0.35f;
				thisTransfrom.DOPause();
				Move();
			}
			sand.Add(otherCollider.gameObject);
		}
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			if(!collisionBullet){
				collisionBullet = true;
				StartCoroutine("changeTank");
			}
			return;
		} else {
			if(otherCollider.transform.gameObject.tag == "Item_live"){
				// Unity defers Destroy to the end of the frame, so the transform can still be read
				// for the replacement below.
				Destroy (this.gameObject);
				GameObject enemy = (GameObject)Instantiate (enemyType3Level3);
				enemy.transform.parent = parentEnemy.transform;
				enemy.transform.localPosition = this.transform.localPosition;
				enemy.transform.localScale = this.transform.localScale;
				return;
			}
			else enemyCollisionItem (otherCollider);
		}
	}
}
