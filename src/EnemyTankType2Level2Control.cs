/*
 * Second stage of the type 2 tank, reusing the movement, firing and sand handling of
 * EnemyTankType2Level1Control. A player bullet does not kill it; instead, 0.05 seconds later, it
 * is replaced by the enemyType2Level1 prefab at the same place. An Item_live pickup turns it into
 * enemyType2Level3.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class EnemyTankType2Level2Control : EnemyTankType2Level1Control {
	public GameObject enemyType2Level1;
	private GameObject tank_lv_1;
    /// <summary>
    /// Set on the first bullet hit, so later hits during the 0.05 s delay do not start a second
    /// replacement.
    /// </summary>
    private bool collisionBullet;
    // Use this for initialization
    void Start () {
		// Sets the sprite before base.Start, overriding the one Awake chose.
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[5];
        base.Start();
        collisionBullet = false;
    }
    void Update()
    {
        base.Update();
    }
    void OnTriggerExit2D(Collider2D other){
		base.OnTriggerExit2D(other);
	}
    void OnDestroy()
    {
        base.OnDestroy();
    }
    IEnumerator changeTank()
    {
        yield return new WaitForSeconds(0.05f);
        tank_lv_1 = (GameObject)Instantiate(enemyType2Level1);
        tank_lv_1.transform.parent = parentEnemy.transform;
        tank_lv_1.transform.localPosition = transform.localPosition;
        tank_lv_1.transform.localScale = transform.localScale;
        Destroy(gameObject);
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
		if (otherCollider.transform.gameObject.tag == "bulletPlayer" && !collisionBullet){
				collisionBullet = true;
				StartCoroutine("changeTank");
			
        }
		// Destroy is deferred to the end of the frame, so the transform can still be read for the
		// replacement. Every tag other than Item_live, bullets included, also reaches
		// enemyCollisionItem.
		if (otherCollider.transform.gameObject.tag == "Item_live"){
			Destroy(gameObject);
			GameObject temp = (GameObject)Instantiate(enemyType2Level3);
			temp.transform.parent = parentEnemy.transform;
			temp.transform.localPosition = transform.localPosition;
			temp.transform.localScale = transform.localScale;
        }else{
			enemyCollisionItem (otherCollider);
		}
	
    }


}
