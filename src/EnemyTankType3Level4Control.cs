/*
 * Type 3 tank at level 4, moving and firing through the level-1 base. Its first player bullet
 * schedules changeTank. After 0.05 seconds changeTank drops the tank to the level-3 prefab held in
 * the inherited enemyType3Level3 field, calls randomItem with the seven item prefabs, and destroys
 * itself. Other colliders, apart from sand and DontShowTank areas, go to enemyCollisionItem.
 */
using System.Collections;
using System.Collections.Generic;	

using UnityEngine;
using DG.Tweening;

public class EnemyTankType3Level4Control : EnemyTankType3Level1Control {
	public GameObject itemProtected;
	public GameObject itemBomp;
	public GameObject itemBuild;
	public GameObject itemClock;
	public GameObject itemLife;
	public GameObject itemStar;
	public GameObject itemWeapon;
	private GameObject tanklv_3;
	/// <summary>
	/// Set on the first bullet, so overlapping hits during the 0.05-second wait start only one
	/// changeTank.
	/// </summary>
	private bool collisionBullet;

	void Start () {
		base.Start ();
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[19];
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
		tanklv_3 = (GameObject)Instantiate (enemyType3Level3);
		tanklv_3.transform.parent = parentEnemy.transform;
		tanklv_3.transform.localPosition = this.transform.localPosition;
		tanklv_3.transform.localScale = this.transform.localScale;
		// randomItem runs while this tank still exists, before the Destroy below.
		randomItem (itemProtected,itemBomp,itemBuild,itemClock,itemLife,itemStar,itemWeapon);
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
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			if(!collisionBullet){
				collisionBullet = true;
				StartCoroutine("changeTank");
			}
			return;
		}else {
			enemyCollisionItem (otherCollider);
		}
	}
}
