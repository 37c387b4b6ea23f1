/*
 * A type-4 tank with sprite 9 that reuses the level-1 grid movement and firing. When a player
 * bullet hits it, it is not removed; 0.05 s later it is replaced by the enemyType4Level1 prefab at
 * the same position and scale.
 */
using UnityEngine;
using System.Collections;

public class EnemyTankType4Level2Control : EnemyTankType4Level1Control {
	public GameObject enemyType4Level1;
	GameObject tank_lv_1;
	/// <summary>
	/// Set on the first bullet hit so that a second bullet arriving within the 0.05 s delay starts
	/// no second changeTank.
	/// </summary>
	bool collisionBullet;

	void Start () {
		base.Start ();
		// Runs after base.Start, overriding the sprite that Awake set.
		this.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite [9];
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
		tank_lv_1 = (GameObject)(GameObject.Instantiate (enemyType4Level1));
		tank_lv_1.transform.parent = parentEnemy.transform;
		tank_lv_1.transform.localPosition = this.transform.localPosition;
		tank_lv_1.transform.localScale = this.transform.localScale;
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

		if (otherCollider.transform.gameObject.tag == "construction_sand") {
			if (sand.Count == 0) {
				// On sand this stage slows to 0.6. Leaving sand runs the base OnTriggerExit2D,
				// which sets speed back to 0.5.
				speed = 0.6f;
				DG.Tweening.DOTween.Pause (thisTransfrom);
				Move ();
			}
			sand.Add (otherCollider.gameObject);
		}
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			if (collisionBullet == false) {
				collisionBullet = true;
				StartCoroutine ("changeTank");
			}
		} else if (otherCollider.transform.gameObject.tag == "Item_live") {
			Destroy (this.gameObject);

			GameObject enemyLevel3 = (GameObject)(GameObject.Instantiate (enemyType4Level3));
			enemyLevel3.transform.parent = parentEnemy.transform;
			enemyLevel3.transform.localPosition = this.transform.localPosition;
			enemyLevel3.transform.localScale = this.transform.localScale;
		} else {
			enemyCollisionItem (otherCollider);

		}
	}
}
