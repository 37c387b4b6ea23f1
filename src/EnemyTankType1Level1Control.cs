/*
 * Drives a grid-bound enemy tank. It moves in straight DOTween legs between cells of
 * ConstCommon.listVectorEnemy, picks a new heading when each leg ends, fires through its
 * WeaponControl, and reacts to triggers. Start finds the starting cell and launches a first leg
 * downward. Each leg's OnComplete calls RandomDirection, which snaps to the nearest cell, chooses
 * a heading and calls changeDirection and Move again. Update keeps the tank inside bounds, copies
 * the side lists into the cons flags that RandomDirection reads, and pauses or resumes the leg
 * with EnemyControl.enemyPause. Trigger handlers slow the tank in sand, track the zone lists
 * shared in EnemyControl, and swap the tank for another prefab when it touches an item.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Collections;

public class EnemyTankType1Level1Control : EnemyTankControl 
{
  #region Variables
  public GameObject enemyType1Level3;
  public GameObject enemyType1Level4;
	public GameObject enemyType4Level4;

  /// <summary>
  /// Set each Update and read by Fire when its delay ends, so a shot starts from the position
  /// recorded by the latest frame.
  /// </summary>
  private Vector3 oldPositionEnemy;
  private WeaponControl weapon;
  private EnemyModel enemyModel;

  private Vector3 positionOld;
  private Vector3 directionMove;
  public GameObject parentEnemy;

	public float speed;
  /// <summary>
  /// Row and column of the target cell in ConstCommon.listVectorEnemy. Move advances them before it
  /// builds a leg, and Start and RandomDirection set them from the tank's actual position.
  /// </summary>
  private int sttX;
  private int sttY;
  public bool collision;
  public Transform thisTransfrom;

  /// <summary>
  /// Set each Update from whether listLeft, listDown and listRight are non-empty, and
  /// RandomDirection reads them to reject turns. There is no flag for listUp.
  /// </summary>
  public bool consLeft;
  public bool consBot;
  public bool consRight;

  public List<GameObject> listRight;
  public List<GameObject> listDown;
  public List<GameObject> listLeft;
  public List<GameObject> listUp;

  /// <summary>
  /// Holds one entry per sand trigger currently overlapped, so overlapping patches slow the tank on
  /// the first entry and restore its speed only on the last exit.
  /// </summary>
  public List<GameObject> sand;

  private bool flag;
  private bool idle;

  /// <summary>
  /// Counts the random rolls in RandomDirection, and the search gives up after 1000 of them.
  /// </summary>
  private int limitRandom;

  /// <summary>
  /// True while the tank is treated as moving. Update flips it so that a pause is applied once and
  /// a resume starts exactly one new leg.
  /// </summary>
  private bool check;
  /// <summary>
  /// The last leg built by Move. Update calls IsPlaying on it, so Move has to run in Start before
  /// the first Update.
  /// </summary>
  private Tween tween;
  #endregion
  private void createEnemyObject()
  {
    // Filled from ConstCommon values, and Fire reads FrequencyBullet and TotalBullet from it.
    enemyModel = new EnemyModel();
    enemyModel.Position = this.transform.position;
    enemyModel.ScoreEnemy = ConstCommon.scorePerEnemy;
    enemyModel.TotalBullet = ConstCommon.totalBulletPerFireOfEnemy;
    enemyModel.SpeedBullet = ConstCommon.speedBulletOfEnemy;
    enemyModel.VerifiDestroyStone = false;
    enemyModel.FrequencyBullet = ConstCommon.frequencyFireOfEnemy;
  }

	public void Awake()
  {
    // This is the level 1 sprite, and the subclasses overwrite it in their Start.
    this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[0]; 
    listRight = new List<GameObject>();
    listDown = new List<GameObject>();
    listLeft = new List<GameObject>();
    listUp = new List<GameObject>();

    sand = new List<GameObject>();
    createEnemyObject();
    // Replacement tanks spawned by this class and its subclasses are parented under this object.
    parentEnemy = GameObject.FindGameObjectWithTag("ContainEnemy");
    thisTransfrom = transform;
    setTankInfo();
  }

  public void setTankInfo()
  {
    weapon = GetComponent<WeaponControl>();
    collision = false;
  }

	public void Start()
  {
    // Speed is in local units per second because Move divides distance by it to get the tween
    // duration. A 1-unit leg takes 2 s at 0.5 and 4 s at the sand speed of 0.25.
    speed = 0.5f;
    directionMove = Vector3.down;
    changeDirection(directionMove);
    // Looks for the cell equal to the spawn position. If none matches, sttX and sttY keep their
    // current values, which are zero on a new component.
    for (int i = 0; i < ConstCommon.listVectorEnemy.GetLength(0); i++)
    {
      for (int j = 0; j < ConstCommon.listVectorEnemy.GetLength(1); j++)
      {
        if (ConstCommon.listVectorEnemy[i, j] == thisTransfrom.localPosition)
        {
          sttX = i;
          sttY = j;
          break;
        }
      }
    }
    // The first leg runs downward. If enemies are already paused, the leg is paused at once and
    // check is cleared so that Update resumes it later.
    Move();
    check = true;

    if (EnemyControl.enemyPause)
    {
      thisTransfrom.DOPause();
      check = false;
    }
  }


  //sttX - vi tri hang    |   sttY - vi tri cot
  public void Move()
  {
    // Random.Range with ints excludes the maximum, so downward legs are 6 to 11 rows and the other
    // headings 1 to 11 cells. For example, from row 3 a roll of 8 targets row 11, while a roll of
    // 11 gives 14, which is clamped to row 12.
    if (directionMove == Vector3.down)
    {
      int numberRandom = Random.Range(6, 12);
      sttX = sttX + numberRandom;
      if (sttX < 13)
      {
        Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
        // Vertical legs tween only the Y axis at constant speed, and completion hands control to
        // RandomDirection.
        tween = this.transform.DOLocalMoveY(vector.y, Mathf.Abs(vector.y - thisTransfrom.localPosition.y) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
      }
      else
      {
        sttX = 12;
        {
          Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
          tween = this.transform.DOLocalMoveY(vector.y, Mathf.Abs(vector.y - thisTransfrom.localPosition.y) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
        }
      }
    }
    if (directionMove == Vector3.right)
    {
      int numberRandom = Random.Range(1, 12);
      sttY = sttY + numberRandom;
			if (sttY < 13)
			{
        Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
        tween = this.transform.DOLocalMoveX(vector.x, Mathf.Abs(vector.x - thisTransfrom.localPosition.x) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
			}
      else
      {
        sttY = 12;
        {
          Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
          tween = this.transform.DOLocalMoveX(vector.x, Mathf.Abs(vector.x - thisTransfrom.localPosition.x) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
        }
      }
    }
    if (directionMove == Vector3.up)
    {
      int numberRandom = Random.Range(1, 12);
      sttX = sttX - numberRandom;
      // The test is sttX > 0, so a result of exactly 0 takes the else branch, which targets the
      // same row 0.
      if (sttX > 0)
      {
        Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
        tween = this.transform.DOLocalMoveY(vector.y, Mathf.Abs(vector.y - thisTransfrom.localPosition.y) / speed).SetId("MyTween").SetEase(Ease.Linear).OnComplete(RandomDirection);
      }
      else
      {
        sttX = 0;
        {
          Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
          tween = this.transform.DOLocalMoveY(vector.y, Mathf.Abs(vector.y - thisTransfrom.localPosition.y) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
        }
      }
    }
    if (directionMove == Vector3.left)
    {
      int numberRandom = Random.Range(1, 12);
      sttY = sttY - numberRandom;
      if(sttY > 0)
      {
        Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
        tween = this.transform.DOLocalMoveX(vector.x, Mathf.Abs(vector.x - thisTransfrom.localPosition.x) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
      }
      else
      {
        sttY = 0;
        {
          Vector3 vector = ConstCommon.listVectorEnemy[sttX, sttY];
          tween = this.transform.DOLocalMoveX(vector.x, Mathf.Abs(vector.x - thisTransfrom.localPosition.x) / speed).SetEase(Ease.Linear).OnComplete(RandomDirection).SetId("MyTween");
        }
      }
    }
    collision = false;
  }

  //Tang tri thong minh enemy
  IEnumerator ContinueMove()
  {
    // Started by RandomDirection after its search gives up. It waits 1 s and then lets
    // ChoiceDirection pick a heading without randomness.
    yield return new WaitForSeconds(1f);
    Debug.Log(listDown.Count + "--" + listRight.Count + "--" + listLeft.Count + "--" + listUp.Count + "--" + consBot + consLeft + consRight  + "--" + transform.localEulerAngles.z);
    ChoiceDirection();
  }
  private void ChoiceDirection()
  {
    // Picks the first side list that is empty and maps it through the tank's current rotation.
    // Facing up, an empty listRight gives right; facing down, an empty listRight gives left and an
    // empty listLeft gives right. The index checks skip a branch at a grid edge. If no branch
    // matches, directionMove keeps its value and a new leg starts along it.
    if (transform.localEulerAngles.z == ConstCommon.angleUp && sttX > 0)
    {
      if (listRight.Count == 0)
      {
        directionMove = Vector3.right;
      }
      else if (listLeft.Count == 0)
      {
        directionMove = Vector3.left;
      }
      else if (listUp.Count == 0)
      {
        directionMove = Vector3.up;
      }
      else if (listDown.Count == 0)
      {
        directionMove = Vector3.down;
      }
    }
    else if (transform.localEulerAngles.z == ConstCommon.angleDown && sttX < 13)
    {
      if (listRight.Count == 0)
      {
        directionMove = Vector3.left;
      }
      else if (listLeft.Count == 0)
      {
        directionMove = Vector3.right;
      }
      else if (listUp.Count == 0)
      {
        directionMove = Vector3.down;
      }
      else if (listDown.Count == 0)
      {
        directionMove = Vector3.up;
      }
    }
    else if (transform.localEulerAngles.z == ConstCommon.angleLeft && sttY > 0)
    {
      if (listRight.Count == 0)
      {
        directionMove = Vector3.up;
      }
      else if (listLeft.Count == 0)
      {
        directionMove = Vector3.down;
      }
      else if (listUp.Count == 0)
      {
        directionMove = Vector3.left;
      }
      else if (listDown.Count == 0)
      {
        directionMove = Vector3.right;
      }
    }
    else if (transform.localEulerAngles.z == ConstCommon.angleRight && sttY < 13)
    {
      if (listRight.Count == 0)
      {
        directionMove = Vector3.down;
      }
      else if (listLeft.Count == 0)
      {
        directionMove = Vector3.up;
      }
      else if (listUp.Count == 0)
      {
        directionMove = Vector3.right;
      }
      else if (listDown.Count == 0)
      {
        directionMove = Vector3.left;
      }
    }
    collision = false;
    changeDirection(directionMove);
    Move();
  }
  public void RandomDirection()
  {
    // Pauses every DOTween tween on this transform before the next leg is chosen.
    this.GetComponent<Transform>().DOPause();
    // Snaps to the first cell within 0.2 units on both axes and takes its indices, so the next leg
    // starts exactly on the grid.
    for (int i = 0; i < ConstCommon.listVectorEnemy.GetLength(0); i++)
    {
      for (int j = 0; j < ConstCommon.listVectorEnemy.GetLength(1); j++)
      {
        if (Mathf.Abs(thisTransfrom.localPosition.x - ConstCommon.listVectorEnemy[i, j].x) < 0.2f)
        {
          if (Mathf.Abs(thisTransfrom.localPosition.y - ConstCommon.listVectorEnemy[i, j].y) < 0.2f)
          {
            sttX = i;
            sttY = j;
            thisTransfrom.localPosition = ConstCommon.listVectorEnemy[i, j];
            break;
          }
        }
      }
    }
    // Encodes the current heading as 0 up, 1 right, 2 down and 3 left, matching the
    // Random.Range(0, 4) rolls below. Any other heading stays 0.
    int sttDire = 0;
    if (directionMove == Vector3.up)
    {
      sttDire = 0;
    }
    else if (directionMove == Vector3.right)
    {
      sttDire = 1;
    }
    else if (directionMove == Vector3.down)
    {
      sttDire = 2;
    }
    else if (directionMove == Vector3.left)
    {
      sttDire = 3;
    }
    flag = true;
    idle = false;
    limitRandom = 0;
    // Rolls until a different heading is accepted, which needs a target inside the grid and a
    // clear matching side flag. For example, heading up (0), a roll of 1 (right) is accepted when
    // sttY < 13 and consRight is false. directionMove is overwritten on every roll, whether
    // accepted or not.
    while (flag)
    {
      limitRandom++;
      // After 1000 rolls the search stops and leaves directionMove at the last candidate. Stopping
      // before starting keeps only one ContinueMove retry pending.
      if (limitRandom > 1000)
      {
        flag = false;
        idle = true;
        StopCoroutine("ContinueMove");
        StartCoroutine("ContinueMove");
      }
      else
      {
        int tempNumberRandom = Random.Range(0, 4);
        if (tempNumberRandom != sttDire)
        {
          switch (tempNumberRandom)
          {
            case 0:
              directionMove = Vector3.up;
              if (sttX > 0)
              {
                if (sttDire == 1 && consLeft == false)
                {
                  flag = false;
                }
                else if (sttDire == 2 && consBot == false)
                {
                  flag = false;
                }
                else if (sttDire == 3 && consRight == false)
                {
                  flag = false;
                }
              }
              break;
            case 1:
              directionMove = Vector3.right;
              if (sttY < 13)
              {
                if (sttDire == 0 && consRight == false)
                {
                  flag = false;
                }
                else if (sttDire == 2 && consLeft == false)
                {
                  flag = false;
                }
                else if (sttDire == 3 && consBot == false)
                {
                  flag = false;
                }
              }
              break;
            case 2:
              directionMove = Vector3.down;
              if (sttX < 13)
              {
                if (sttDire == 0 && consBot == false)
                {
                  flag = false;
                }
                else if (sttDire == 1 && consRight == false)
                {
                  flag = false;
                }
                else if (sttDire == 3 && consLeft == false)
                {
                  flag = false;
                }
              }
              break;
            case 3:
              directionMove = Vector3.left;
              if (sttY > 0)
              {
                if (sttDire == 0 && consLeft == false)
                {
                  flag = false;
                }
                else if (sttDire == 1 && consBot == false)
                {
                  flag = false;
                }
                else if (sttDire == 2 && consRight == false)
                {
                  flag = false;
                }
              }
              break;
          }
        }
      }
    }
    // Only an accepted roll starts a leg here, and the idle path starts one later through
    // ChoiceDirection.
    if (idle == false)
    {
      collision = false;
      changeDirection(directionMove);
      Move();
    }
  }
	public void Update()
  {
    // Pulls the tank back inside the play area, and the else-if chain corrects at most one axis
    // per frame. For example, x = -2.45 is reset to -2.13.
    if (-2.4f > transform.localPosition.x)
    {
      Vector3 vector = transform.localPosition;
      vector.x = -2.13f;
      transform.localPosition = vector;
    }
    else if (2.4f < transform.localPosition.x)
    {
      Vector3 vector = transform.localPosition;
      vector.x = 2.16f;
      transform.localPosition = vector;
    }
    else if (-2.5f > transform.localPosition.y)
    {
      Vector3 vector = transform.localPosition;
      vector.y = -2.21f;
      transform.localPosition = vector;
    }
    else if (2.5f < transform.localPosition.y)
    {
      Vector3 vector = transform.localPosition;
      vector.y = 2.2f;
      transform.localPosition = vector;
    }

    //Check enemy current direction with Obstacle
    if (listRight.Count == 0)
    {
      consRight = false;
    }else
    {
      consRight = true;
    }

    if(listLeft.Count == 0)
    {
      consLeft = false;
    }else
    {
      consLeft = true;
    }

    if(listDown.Count == 0)
    {
      consBot = false;
    }else
    {
      consBot = true;
    }

    oldPositionEnemy = thisTransfrom.localPosition;
    // Each tank that sees the global request while the shared counter is positive takes one from
    // the counter and swaps itself for the level 4 prefab at the same local position and scale.
    // The counter drops even when that prefab is unassigned.
    if (EnemyControl.allEnemyGoToLevel4 == true && EnemyControl.totalEnemyGoToLevel4 > 0)
    {
      EnemyControl.totalEnemyGoToLevel4--;
      if (enemyType1Level4 != null)
      {
        var gameObject = (GameObject)Instantiate(enemyType1Level4);
				gameObject.transform.parent = parentEnemy.transform;
				gameObject.transform.localPosition = thisTransfrom.localPosition;
				gameObject.transform.localScale = thisTransfrom.localScale;
				Destroy(this.gameObject);
      }
    }

    // Starts a new Fire coroutine on every frame where firing is allowed, and each one fires once
    // after 0.25 s.
    if (EnemyControl.enemyPause == false && WeaponControl.canFire == true)
    {
      StartCoroutine("Fire");
    }

    // check makes pausing and resuming fire once per change. The tank pauses once while a leg is
    // playing, and on resume it starts one fresh leg from sttX and sttY after the old leg has
    // stopped.
    if (EnemyControl.enemyPause)
    {
      if (check == true)
      {
        if (tween.IsPlaying())
        {
          thisTransfrom.DOPause();
          check = false;
        }
      }
    }
    else
    {
      if (check == false)
      {
        if (!tween.IsPlaying())
        {
          Move();
          check = true;
        }
      }
    }

    if (EnemyControl.allEnemyDie)
    {
      removeEnemy();
    }
  }

  IEnumerator Fire()
  {
    yield return new WaitForSeconds(0.25f);
    // Uses the position stored by the most recent Update together with the tank's current facing.
    weapon.fireBullet(enemyModel.FrequencyBullet, enemyModel.TotalBullet, oldPositionEnemy, getDirectionGameObject());
  }
  
	public void OnTriggerExit2D(Collider2D other)
  {
    // Leaving sand drops one entry. When none remain, normal speed is restored and a new leg
    // starts so that its duration uses the new speed.
    if (other.transform.gameObject.tag == "construction_sand")
    {
      if (sand.Count > 0)
      {
        sand.RemoveAt(0);
      }

      if (sand.Count == 0)
      {
        speed = 0.5f;
        thisTransfrom.DOPause();
        Move();
      }
    }
    else if (other.gameObject.CompareTag("DontShowTank1"))
    {
      // Exit removes index 0 of the shared zone list, whatever object sits there.
      if (EnemyControl.listPositionCanShow_1.Count > 0)
      {
        EnemyControl.listPositionCanShow_1.RemoveAt(0);
      }
    }
    else if (other.gameObject.CompareTag("DontShowTank2"))
    {
      if (EnemyControl.listPositionCanShow_2.Count > 0)
      {
        EnemyControl.listPositionCanShow_2.RemoveAt(0);
      }
    }
    else if (other.gameObject.CompareTag("DontShowTank3"))
    {
      if (EnemyControl.listPositionCanShow_3.Count > 0)
      {
        EnemyControl.listPositionCanShow_3.RemoveAt(0);
      }
    }
  }

  public void OnDestroy()
  {
    // Destruction removes one entry from each non-empty zone list, whichever zones this tank was
    // inside.
    if(EnemyControl.listPositionCanShow_1.Count > 0)
    {
      EnemyControl.listPositionCanShow_1.RemoveAt(0);
    }
    if (EnemyControl.listPositionCanShow_2.Count > 0)
    {
      EnemyControl.listPositionCanShow_2.RemoveAt(0);
    }
    if (EnemyControl.listPositionCanShow_3.Count > 0)
    {
      EnemyControl.listPositionCanShow_3.RemoveAt(0);
    }
  }

  void OnTriggerEnter2D(Collider2D otherCollider)
  {
    // Zone triggers add the zone object to the shared EnemyControl list for that zone.
    if (otherCollider.gameObject.CompareTag("DontShowTank1"))
    {
      EnemyControl.listPositionCanShow_1.Add(otherCollider.gameObject);
    }
    else if (otherCollider.gameObject.CompareTag("DontShowTank2"))
    {
      EnemyControl.listPositionCanShow_2.Add(otherCollider.gameObject);
    }
    else if (otherCollider.gameObject.CompareTag("DontShowTank3"))
    {
      EnemyControl.listPositionCanShow_3.Add(otherCollider.gameObject);
    }
    else if (otherCollider.transform.gameObject.tag == "construction_sand")
    {
      // Only the first overlapping sand patch halves the speed and restarts the leg, and later
      // patches are only counted.
      if (sand.Count == 0)
      {
        speed = 0.25f;
        thisTransfrom.DOPause();
        Move();
      }
      sand.Add(otherCollider.gameObject);
    }else if (otherCollider.transform.gameObject.tag == "bulletPlayer")
    {
      // A player bullet ends a level 1 tank outright and adds to the shared type 1 kill count.
      removeEnemy();
      EnemyControl.totalEnemyType1Die++;
    }
    else if (otherCollider.transform.gameObject.tag == "Item_live")
    {
      // Each item pickup replaces this tank with another prefab under parentEnemy at the same
      // local position and scale. It also clears EnemyTankControl.displayItem and destroys both
      // the item and this tank. Item_live gives level 3, Item_start gives level 4 and Item_weapon
      // gives the type 4 level 4 tank.
      var gameObject = (GameObject)Instantiate(enemyType1Level3);
      gameObject.transform.parent = parentEnemy.transform;
      gameObject.transform.localPosition = thisTransfrom.localPosition;
      gameObject.transform.localScale = thisTransfrom.localScale;
      EnemyTankControl.displayItem = false;
			Destroy(otherCollider.gameObject);
			Destroy(this.gameObject);
    }
    else if (otherCollider.transform.gameObject.tag == "Item_start")
    {
      var gameObject = (GameObject)Instantiate(enemyType1Level4);
      gameObject.transform.parent = parentEnemy.transform;
      gameObject.transform.localPosition = thisTransfrom.localPosition;
      gameObject.transform.localScale = thisTransfrom.localScale;
      EnemyTankControl.displayItem = false;
			Destroy(otherCollider.gameObject);
			Destroy(this.gameObject);
    }
		else if (otherCollider.transform.gameObject.tag == "Item_weapon")
		{
			var gameObject = (GameObject)Instantiate(enemyType4Level4);
			gameObject.transform.parent = parentEnemy.transform;
			gameObject.transform.localPosition = thisTransfrom.localPosition;
			gameObject.transform.localScale = thisTransfrom.localScale;
			EnemyTankControl.displayItem = false;
			Destroy(otherCollider.gameObject);
			Destroy(this.gameObject);
		}
    else
    {
      // Every other tag goes to the base class handler.
      enemyCollisionItem(otherCollider);
		}
  }
}
