/*
 * Type 3 tank at level 3, built on the level-1 class with its own sprite. A player bullet is
 * counted only once through collisionBullet and schedules changeTank. 0.05 seconds later
 * changeTank places the level-2 prefab at the same position and scale under parentEnemy and
 * destroys this tank. It handles no item tags itself: anything other than a bullet, sand or
 * DontShowTank area goes to enemyCollisionItem.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using DG.Tweening;

public class EnemyTankType3Level3Control : EnemyTankType3Level1Control {
	public GameObject enemyType3Level2;
	private GameObject tank_lv_2;
	private bool collisionBullet;

	void Start () {
		base.Start ();
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[18];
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
		tank_lv_2 = (GameObject)Instantiate (enemyType3Level2);
		tank_lv_2.transform.parent = parentEnemy.transform;
		tank_lv_2.transform.localPosition = this.transform.localPosition;
		tank_lv_2.transform.localScale = this.transform.localScale;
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
		// Sand is handled before this test and does not return, so a sand collider also reaches
		// enemyCollisionItem.
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			if(!collisionBullet){
				collisionBullet = true;
				StartCoroutine("changeTank");
			}
			return;
		} else {
			enemyCollisionItem (otherCollider);
		}
	}
}
