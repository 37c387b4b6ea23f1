/*
 * A type-4 tank with sprite 10 that uses the level-1 movement and firing. When a player bullet
 * hits it, it is replaced after 0.05 s by the enemyType4Level2 prefab at the same position and
 * scale.
 */
using UnityEngine;
using System.Collections;

public class EnemyTankType4Level3Control : EnemyTankType4Level1Control {
	public GameObject enemyType4Level2;
	GameObject tank_lv_2;
	/// <summary>
	/// Latched on the first bullet hit, so further hits during the delay start no second
	/// changeTank.
	/// </summary>
	bool collisionBullet;

	void Start () {
		base.Start ();
		this.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite [10];
		collisionBullet = false;
	}

	void Update () {
		base.Update ();
	}

	void OnTriggerExit2D (Collider2D other) {
		base.OnTriggerExit2D (other);
	}
	IEnumerator changeTank () {
		yield return new WaitForSeconds (0.05f);
		tank_lv_2 = (GameObject)(GameObject.Instantiate (enemyType4Level2));
		tank_lv_2.transform.parent = parentEnemy.transform;
		tank_lv_2.transform.localPosition = this.transform.localPosition;
		tank_lv_2.transform.localScale = this.transform.localScale;
		Destroy (this.gameObject);
	}

	void OnDestroy () {
		base.OnDestroy ();
	}

	void OnTriggerEnter2D (Collider2D otherCollider) {
		if (otherCollider.gameObject.CompareTag ("DontShowTank1")) {
			EnemyControl.listPositionCanShow_1.Add (otherCollider.gameObject);
			return;
		}
		if (otherCollider.gameObject.CompareTag ("DontShowTank2")) {
			EnemyControl.listPositionCanShow_2.Add (otherCollider.gameObject);
			return;
		}
		if (otherCollider.gameObject.CompareTag ("DontShowTank3")) {
			EnemyControl.listPositionCanShow_3.Add (otherCollider.gameObject);
			return;
		}

		// The first sand overlap sets speed to 0.6; the base exit handler restores 0.5.
		if (otherCollider.transform.gameObject.tag == "construction_sand") {
			if (sand.Count == 0) {
				speed = 0.6f;
				DG.Tweening.DOTween.Pause (thisTransfrom);
				Move ();
			}
			sand.Add (otherCollider.gameObject);
		}
		if (otherCollider.transform.gameObject.tag == "bulletPlayer" && collisionBullet == false) {
			collisionBullet = true;
			StartCoroutine ("changeTank");
		}
		// Unlike the other stages, enemyCollisionItem is called for every non-DontShowTank
		// collider here, including bullets and sand.
		enemyCollisionItem (otherCollider);
	}
}
