/*
 * Level 3 type 1 tank that runs the level 1 behaviour through base calls and shows sprite 2. On
 * its first player bullet hit it turns into the level 2 prefab after 0.05 s.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Collections;

public class EnemyTankType1Level3Control : EnemyTankType1Level1Control 
{
  public GameObject enemyType1Level2;
  GameObject tank_lv_2;

  private bool collisionBullet;

	private void Awake()
  {
    base.Awake();
  }

  private void Start()
  {
    base.Start();
    this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[2];
    // Cleared here so that only the first bullet after start-up starts a swap.
    collisionBullet = false;
  }

  private void Update()
  {
    base.Update();
  }

  private void OnTriggerExit2D(Collider2D other)
  {
    base.OnTriggerExit2D(other);
  }

  private void OnDestroy()
  {
    base.OnDestroy();
  }

  IEnumerator changeTank()
  {
    yield return new WaitForSeconds(0.05f);
		// The level 2 replacement copies this tank's local position and scale before this one is
		// destroyed.
		tank_lv_2 = (GameObject)Instantiate(enemyType1Level2);
		tank_lv_2.transform.parent = parentEnemy.transform;
		tank_lv_2.transform.localPosition = this.transform.localPosition;
		tank_lv_2.transform.localScale = this.transform.localScale;
		Destroy(this.gameObject);
	}

  void OnTriggerEnter2D(Collider2D otherCollider)
  {
	  // Zone triggers return before enemyCollisionItem, and sand, bullets and every other tag fall
	  // through to it. Item tags have no branch of their own here.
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
    if (otherCollider.gameObject.tag == "bulletPlayer" && collisionBullet == false)
    {
	    collisionBullet = true;
	    StartCoroutine("changeTank");
    }

    enemyCollisionItem(otherCollider);
	}
}
