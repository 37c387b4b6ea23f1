/*
 * Level 2 type 1 tank that reuses the level 1 movement, firing and trigger logic through base
 * calls and shows sprite 1. Its first player bullet hit turns it into a level 1 tank instead of
 * destroying it.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Collections;

public class EnemyTankType1Level2Control : EnemyTankType1Level1Control 
{
  public GameObject enemyType1Level1;
  GameObject tank_lv_1;

  private bool collisionBullet;

	/// <summary>
	/// Unity calls these private methods by name, and each one forwards to the inherited public
	/// method of the same name.
	/// </summary>
	private void Awake()
  {
    base.Awake();
    collisionBullet = false;
  }

  private void Start()
  {
    base.Start();
    this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[1];
  }

  private void Update()
  {
    base.Update();
  }

  private void OnDestroy()
  {
    base.OnDestroy();
  }

  IEnumerator changeTank()
  {
    yield return new WaitForSeconds(0.05f);
		// Runs 0.05 s after the hit, and the replacement copies this tank's local position and
		// scale before this one is destroyed.
		tank_lv_1 = (GameObject)Instantiate(enemyType1Level1);
		tank_lv_1.transform.parent = parentEnemy.transform;
		tank_lv_1.transform.localPosition = this.transform.localPosition;
		tank_lv_1.transform.localScale = this.transform.localScale;
		Destroy(this.gameObject);
	}

  private void OnTriggerExit2D(Collider2D other)
  {
    base.OnTriggerExit2D(other);
  }

  void OnTriggerEnter2D(Collider2D otherCollider)
  {
	  // Zone triggers return early and skip enemyCollisionItem, while every other collider,
	  // bullets and items included, reaches it at the end.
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
      if(sand.Count == 0)
      {
        speed = 0.25f;
        thisTransfrom.DOPause();
        Move();
      }
      sand.Add(otherCollider.gameObject);
    }
		// collisionBullet lets only the first bullet start the swap, so several hits within the
		// 0.05 s delay spawn one tank.
		if (otherCollider.transform.gameObject.tag == "bulletPlayer" && collisionBullet == false)
		{
			collisionBullet = true;
			StartCoroutine("changeTank");
		}
    if (otherCollider.transform.gameObject.tag == "Item_live")
    {
      // Destroy takes effect at the end of the frame, so the transform can still be read for the
      // level 3 replacement.
      Destroy(this.gameObject);
      var gameObject = (GameObject)Instantiate(enemyType1Level3);
      gameObject.transform.parent = parentEnemy.transform;
      gameObject.transform.localPosition = this.transform.localPosition;
      gameObject.transform.localScale = this.transform.localScale;
    }

    enemyCollisionItem(otherCollider);
	}
}
