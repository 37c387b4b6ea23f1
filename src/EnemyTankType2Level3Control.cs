/*
 * Third stage of the type 2 tank, keeping the inherited movement and firing. After 0.05 seconds,
 * the first player bullet replaces it with the enemyType2Level2 prefab under parentEnemy.
 * collisionBullet keeps repeated hits from queuing more replacements.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class EnemyTankType2Level3Control : EnemyTankType2Level1Control {
	public GameObject enemyType2Level2;
	private GameObject tank_lv_2;
    private bool collisionBullet;
    // Use this for initialization
    void Start () {
        base.Start();
        // The sprite is set after base.Start, replacing the one Awake assigned.
        GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[6];
        collisionBullet = false;
    }
    void Update()
    {
        base.Update();
    }

	void OnTriggerExit2D (Collider2D other){
		base.OnTriggerExit2D (other);
	}
    IEnumerator changeTank()
    {
        yield return new WaitForSeconds(0.05f);
        tank_lv_2 = (GameObject)Instantiate(enemyType2Level2);
        tank_lv_2.transform.parent = parentEnemy.transform;
        tank_lv_2.transform.localPosition = transform.localPosition;
        tank_lv_2.transform.localScale = transform.localScale;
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
			// A bullet returns before enemyCollisionItem, while sand and every other non-zone tag
			// reach it.
			if (otherCollider.transform.gameObject.tag == "bulletPlayer")
			{
				if (!collisionBullet) {
					collisionBullet = true;
					StartCoroutine("changeTank");
				}
				return;
			} else {
			enemyCollisionItem (otherCollider);
			}
    }
}
