/*
 * Fourth stage of the type 2 tank. After 0.05 seconds, the first player bullet replaces it with
 * the inherited enemyType2Level3 prefab, and randomItem is called with the seven item prefabs
 * declared here before the tank is destroyed. Later hits are ignored through collisionBullet, and
 * everything else behaves as in EnemyTankType2Level1Control.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class EnemyTankType2Level4Control : EnemyTankType2Level1Control {
	/// <summary>
	/// Passed in this order to randomItem when the tank is hit.
	/// </summary>
	public GameObject itemProtected;
	public GameObject itemBomp;
	public GameObject itemBuild;
	public GameObject itemClock;
	public GameObject itemLife;
	public GameObject itemStar;
	public GameObject itemWeapon;
	private GameObject tank_lv_3;
    private bool collisionBullet;
    // Use this for initialization
    void Start () {
        base.Start();
        GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[7];
        collisionBullet = false;
    }
	void OnTriggerExit2D(Collider2D other){
		base.OnTriggerExit2D (other);
	}
    void Update()
    {
        base.Update();
    }
    IEnumerator changeTank()
    {
        yield return new WaitForSeconds(0.05f);
        tank_lv_3 = (GameObject)Instantiate(enemyType2Level3);
        tank_lv_3.transform.parent = parentEnemy.transform;
        tank_lv_3.transform.localPosition = transform.localPosition;
        tank_lv_3.transform.localScale = transform.localScale;
        randomItem(itemProtected, itemBomp, itemBuild, itemClock, itemLife, itemStar, itemWeapon);
        Destroy(gameObject);
    }
    void OnDestroy()
    {
        base.OnDestroy();
    }

    void OnTriggerEnter2D(Collider2D otherCollider)
    {
		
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
				thisTransfrom.DOPause ();
				Move ();
			}
			sand.Add (otherCollider.gameObject);
		}
		// A bullet hit returns before enemyCollisionItem, while sand and every other non-zone tag
		// still reach it.
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			if (!collisionBullet) {
				collisionBullet = true;
				StartCoroutine("changeTank");
			}
			return;
		} else {
			enemyCollisionItem(otherCollider);
		}
    }
}
