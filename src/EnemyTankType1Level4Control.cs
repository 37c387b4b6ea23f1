/*
 * Level 4 type 1 tank that runs the level 1 behaviour through base calls and shows sprite 3. On
 * its first player bullet hit it becomes the level 3 prefab and drops one of seven item prefabs
 * through randomItem.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Collections;

public class EnemyTankType1Level4Control : EnemyTankType1Level1Control 
{
  /// <summary>
  /// These item prefabs are passed in this fixed order to randomItem when the tank is downgraded.
  /// </summary>
  public GameObject itemProtected;
  public GameObject itemBomp;
  public GameObject itemBuild;
  public GameObject itemClock;
  public GameObject itemLife;
  public GameObject itemStar;
  public GameObject itemWeapon;
  GameObject tanklv_3;

  private bool collisionBullet;

	private void Awake()
  {
    base.Awake();
  }

  private void Start()
  {
    base.Start();
    this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[3];
    // Cleared in Start, so the first bullet that arrives after start-up is the one that starts the
    // swap.
    collisionBullet = false;
  }

  private void Update()
  {
    base.Update();
  }

  private void OnDestroy()
  {
    base.OnDestroy();
  }

  /// <summary>
  /// Swaps to level 3 after 0.05 s and drops a random item.
  /// </summary>
  IEnumerator changeTank()
  {
    yield return new WaitForSeconds(0.05f);
		tanklv_3 = (GameObject)Instantiate(enemyType1Level3);
		tanklv_3.transform.parent = parentEnemy.transform;
		tanklv_3.transform.localPosition = this.transform.localPosition;
		tanklv_3.transform.localScale = this.transform.localScale;
    // The item drop happens before this tank is destroyed, at the end of the same delay.
    randomItem(itemProtected, itemBomp, itemBuild, itemClock, itemLife, itemStar, itemWeapon);
		Destroy(this.gameObject);
	}

  private void OnTriggerExit2D(Collider2D other)
  {
    base.OnTriggerExit2D(other);
  }

  void OnTriggerEnter2D(Collider2D otherCollider)
  {
	  // Zone triggers return early. A sand entry is counted as in the level 1 class and then also
	  // reaches enemyCollisionItem.
	  if (otherCollider.gameObject.CompareTag("DontShowTank1"))
	  {
		  EnemyControl.listPositionCanShow_1.Add(otherCollider.gameObject);
		  return;
	  }
	  else if (otherCollider.gameObject.CompareTag("DontShowTank2"))
	  {
		  EnemyControl.listPositionCanShow_2.Add(otherCollider.gameObject);
		  return;
	  }
	  else if (otherCollider.gameObject.CompareTag("DontShowTank3"))
	  {
		  EnemyControl.listPositionCanShow_3.Add(otherCollider.gameObject);
		  return;
	  }
	  else if (otherCollider.transform.gameObject.tag == "construction_sand")
    {
      if (sand.Count == 0)
      {
        speed = 0.25f;
        thisTransfrom.DOPause();
        Move();
      }
      sand.Add(otherCollider.gameObject);
    }
    // The collisionBullet flag limits this to one downgrade and one item drop per tank.
    if (otherCollider.gameObject.tag == "bulletPlayer" && collisionBullet == false)
    {
	    collisionBullet = true;
      StartCoroutine("changeTank");
    }

    enemyCollisionItem(otherCollider);
	}
}
