/*
 * A type-4 tank with sprite 11 that uses the level-1 movement and firing. When a player bullet
 * hits it, it is replaced after 0.05 s by the inherited enemyType4Level3 prefab. It also passes
 * its seven item prefabs to the inherited randomItem before destroying itself.
 */
using UnityEngine;
using System.Collections;

public class EnemyTankType4Level4Control : EnemyTankType4Level1Control {
	/// <summary>
	/// These prefabs are passed only to randomItem in changeTank.
	/// </summary>
	public GameObject itemProtected;
	public GameObject itemBomp;
	public GameObject itemBuild;
	public GameObject itemClock;
	public GameObject itemLife;
	public GameObject itemStar;
	public GameObject itemWeapon;
	GameObject tanklv_3;
	/// <summary>
	/// Latched on the first bullet hit so that only one changeTank, and one randomItem call,
	/// happens per tank.
	/// </summary>
	bool collisionBullet;

	void Start () {
		base.Start ();
		this.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite [11];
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
		tanklv_3 = (GameObject)(GameObject.Instantiate (enemyType4Level3));
		tanklv_3.transform.parent = parentEnemy.transform;
		tanklv_3.transform.localPosition = this.transform.localPosition;
		tanklv_3.transform.localScale = this.transform.localScale;
		// Runs before Destroy, while this object and its position still exist.
		randomItem (itemProtected, itemBomp, itemBuild, itemClock, itemLife, itemStar, itemWeapon);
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
				speed = 0.6f;
				DG.Tweening.DOTween.Pause (thisTransfrom);
				Move ();
			}
			sand.Add (otherCollider.gameObject);
		}
		// Bullets start the downgrade. Every other tag, sand included, goes to enemyCollisionItem.
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			if (collisionBullet == false) {
				collisionBullet = true;
				StartCoroutine ("changeTank");
			}
		} else {
			enemyCollisionItem (otherCollider);
		}
	}
}
