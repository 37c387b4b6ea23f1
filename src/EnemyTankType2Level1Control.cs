/*
 * Drives one enemy tank on a 13 by 13 grid of local positions taken from
 * ConstCommon.listVectorEnemy. Start finds the tank's cell and calls Move, which tweens it in a
 * straight line for a random number of cells. When the tween completes, RandomDirection snaps the
 * tank to the nearest cell, picks a new heading and calls Move again. If no heading is accepted
 * after 1000 random tries, the ContinueMove coroutine picks one a second later. Update clamps the
 * position, refreshes the blocked-side flags from the neighbour lists, fires, and reacts to the
 * global pause and upgrade flags. The trigger callbacks slow the tank on sand, track
 * spawn-blocking zones and swap the tank for other prefabs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class EnemyTankType2Level1Control : EnemyTankControl {
	public GameObject enemyType2Level3;
	public GameObject enemyType2Level4;
	public GameObject enemyType4Level4;
	private Vector3 positionOld;
    private EnemyModel enemyModel;
    private Vector3 oldPositionEnemy;
    private WeaponControl weapon;
    private Vector3 directionMove;
	public GameObject parentEnemy;
	public float speed;
	/// <summary>
	/// Row (sttX) and column (sttY) of the tank's current or target cell in
	/// ConstCommon.listVectorEnemy. Move advances them before it tweens, and Start and
	/// RandomDirection set them from the tank's actual position.
	/// </summary>
	private int sttX;
	private int sttY;
	public bool collision;
	public Transform thisTransfrom;
	/// <summary>
	/// Set each frame in Update to whether listLeft, listDown and listRight are non-empty.
	/// RandomDirection reads them to reject headings.
	/// </summary>
	public bool consLeft;
	public bool consBot;
	public bool consRight;
	/// <summary>
	/// Created empty in Awake. This class only reads their Count, in Update and ContinueMove.
	/// </summary>
	public List<GameObject> listRight;
	public List<GameObject> listDown;
	public List<GameObject> listLeft;
	public List<GameObject> listUp;
	/// <summary>
	/// flag keeps the RandomDirection loop running, idle records that the loop gave up and left the
	/// next move to ContinueMove, and limitRandom counts the tries.
	/// </summary>
	private bool flag;
	private bool idle;
	private int limitRandom;
	/// <summary>
	/// Sand colliders the tank currently overlaps. The tank stays slow while this list is
	/// non-empty.
	/// </summary>
	public List<GameObject> sand;
	/// <summary>
	/// True while the movement tween is taken to be running. Update uses it so that pausing and
	/// resuming each happen only once per freeze.
	/// </summary>
	private bool check;
	/// <summary>
	/// Tween from the latest Move call. Update polls IsPlaying on it to detect pause and resume.
	/// </summary>
	private Tween tween;
	/// <summary>
	/// Builds the stats that Fire passes to the weapon, taking bullet count, bullet speed and fire
	/// frequency from ConstCommon. This tank is worth 200 points.
	/// </summary>
	private void createEnemyObject(){
		enemyModel = new EnemyModel();
		enemyModel.Position = transform.position;
		enemyModel.TotalBullet = ConstCommon.totalBulletPerFireOfEnemy;
		enemyModel.SpeedBullet = ConstCommon.speedBulletOfEnemy;
		enemyModel.VerifiDestroyStone = false;
		enemyModel.FrequencyBullet = ConstCommon.frequencyFireOfEnemy;
		enemyModel.ScoreEnemy = 200;
	}

	/// <summary>
	/// Runs before any Start, so the model, weapon, lists and cached transform exist by the time
	/// Start and the trigger callbacks use them. Subclasses overwrite the sprite chosen here.
	/// </summary>
	public void Awake(){
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[4];
		createEnemyObject();
		parentEnemy = GameObject.FindGameObjectWithTag("ContainEnemy");
        weapon = GetComponent<WeaponControl>();
		listRight = new List<GameObject>();
		listDown = new List<GameObject>();
		listLeft = new List<GameObject>();
		listUp = new List<GameObject>();
		thisTransfrom = transform;
		sand = new List<GameObject>();


	}
	// Use this for initialization
	public void Start () {
		// Every tank starts facing down at 1.25 units per second, the same speed that
		// OnTriggerExit2D restores after sand.
		speed = 1.25f;
		directionMove = Vector3.down;
		changeDirection (directionMove);
		// Finds the cell whose stored position exactly equals the spawn position. If none matches,
		// sttX and sttY keep their previous values (0 on a fresh object), and the first move
		// starts from that cell index.
		bool found = false;
		for (int i = 0; i < 13 && !found; i++) {
			for (int j = 0; j < 13; j++) {
				if (ConstCommon.listVectorEnemy [i, j] == transform.localPosition) {
					sttX = i;
					sttY = j;
					found = true;
					break;
				}
			}
		}
		Move ();
		check = true;
		// If enemies are frozen when the tank spawns, the new tween is paused at once and check is
		// cleared, so Update restarts movement after the freeze.
		if (EnemyControl.enemyPause) {
			thisTransfrom.DOPause ();
			check = false;
		}
	}

	/// <summary>
	/// Moves along directionMove by a random number of cells, clamped to the grid edge (0 or 12),
	/// tweening only the axis of travel with linear easing. The duration is distance divided by
	/// speed, so the tank keeps the same pace whatever the distance. When the tween finishes,
	/// RandomDirection runs. If directionMove is none of the four axis vectors, nothing moves.
	/// </summary>
	public void Move(){
		if (directionMove == Vector3.down) {
			// Downward travel covers 6 to 11 cells, because the int overload of Range excludes its
			// upper bound. For example, from row 3 a roll of 8 gives row 11, while a roll of 11
			// gives 14, which is clamped to 12.
			int tempValue = Random.Range (6, 12);
			sttX = sttX + tempValue;
			if (sttX < 13) {
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveY (newPosition.y, Mathf.Abs (newPosition.y - thisTransfrom.localPosition.y) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttX = 12;
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveY (newPosition.y, Mathf.Abs (newPosition.y - thisTransfrom.localPosition.y) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		}
		// Right, up and left travel 1 to 11 cells. For example, column 5 moving left by 7 gives
		// -2, which is clamped to column 0.
		if (directionMove == Vector3.right) {
			int tempValue = Random.Range (1, 12);
			sttY = sttY + tempValue;
			if (sttY < 13) {
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveX (newPosition.x, Mathf.Abs (newPosition.x - thisTransfrom.localPosition.x) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttY = 12;
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveX (newPosition.x, Mathf.Abs (newPosition.x - thisTransfrom.localPosition.x) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		}
		if (directionMove == Vector3.up) {
			int tempValue = Random.Range (1, 12);
			sttX = sttX - tempValue;
			if (sttX > 0) {
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveY (newPosition.y, Mathf.Abs (newPosition.y - thisTransfrom.localPosition.y) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttX = 0;
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveY (newPosition.y, Mathf.Abs (newPosition.y - thisTransfrom.localPosition.y) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		}
		if (directionMove == Vector3.left) {
			int tempValue = Random.Range (1, 12);
			sttY = sttY - tempValue;
			if (sttY > 0) {
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveX (newPosition.x, Mathf.Abs (newPosition.x - thisTransfrom.localPosition.x) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttY = 0;
				Vector3 newPosition = ConstCommon.listVectorEnemy [sttX, sttY];
				tween = transform.DOLocalMoveX (newPosition.x, Mathf.Abs (newPosition.x - thisTransfrom.localPosition.x) / speed).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		}
		collision = false;
	}

	/// <summary>
	/// Fallback used when RandomDirection found no acceptable heading. After one second, it picks a
	/// direction from the current rotation angle and the first empty neighbour list, checked in the
	/// order right, left, up, down, then starts moving again. Which direction a given list maps to
	/// turns with the facing: facing up, an empty listRight means go right, while facing down it
	/// means go left. If no angle matches or every list is non-empty, the previous directionMove is
	/// kept.
	/// </summary>
	private IEnumerator ContinueMove(){
		yield return new WaitForSeconds (1f);
		Debug.Log (listDown.Count + "--" + listRight.Count + "--" + listLeft.Count + "--" + listUp.Count+"--"+consBot+consLeft+consRight+"--"+thisTransfrom.localEulerAngles.z);
			if (thisTransfrom.localEulerAngles.z == ConstCommon.angleUp && sttX > 0) {
				if (listRight.Count == 0) {
					directionMove = Vector3.right;
				} else if (listLeft.Count == 0) {
					directionMove = Vector3.left;
				} else if (listUp.Count == 0) {
					directionMove = Vector3.up;
				} else if (listDown.Count == 0) {
					directionMove = Vector3.down;
				}
			} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleDown && sttX < 13) {
				if (listRight.Count == 0) {
					directionMove = Vector3.left;
				} else if (listLeft.Count == 0) {
					directionMove = Vector3.right;
				} else if (listUp.Count == 0) {
					directionMove = Vector3.down;
				} else if (listDown.Count == 0) {
					directionMove = Vector3.up;
				}
			} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleLeft && sttY > 0) {
				if (listRight.Count == 0) {
					directionMove = Vector3.up;
				} else if (listLeft.Count == 0) {
					directionMove = Vector3.down;
				} else if (listUp.Count == 0) {
					directionMove = Vector3.left;
				} else if (listDown.Count == 0) {
					directionMove = Vector3.right;
				}
			} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleRight && sttY < 13) {
				if (listRight.Count == 0) {
					directionMove = Vector3.down;
				} else if (listLeft.Count == 0) {
					directionMove = Vector3.up;
				} else if (listUp.Count == 0) {
					directionMove = Vector3.right;
				} else if (listDown.Count == 0) {
					directionMove = Vector3.left;
				}
			}
			// changeDirection runs before Move so the turn is applied before the new tween starts.
			collision = false;
			changeDirection (directionMove);
			Move ();
	}

	/// <summary>
	/// Tween completion callback. It pauses tweens on the transform, snaps the tank onto the first
	/// grid cell within 0.2 units on both axes and takes that cell's indices, then draws random
	/// headings until one is accepted. A heading is accepted when it differs from the old one,
	/// passes its edge check, and the side flag that matches it relative to the old heading is
	/// clear. For example, turning up after moving right needs consLeft to be false.
	/// </summary>
	public void RandomDirection(){
		thisTransfrom.DOPause ();
		bool found = false;
		for (int i = 0; i < 13 && !found; i++) {
			for (int j = 0; j < 13; j++) {
				Vector3 newPosition = ConstCommon.listVectorEnemy [i, j];
				if (Mathf.Abs(thisTransfrom.localPosition.x-newPosition.x)<0.2f) {
					if(Mathf.Abs(thisTransfrom.localPosition.y-newPosition.y)<0.2f){
						sttX = i;
						sttY = j;
						thisTransfrom.localPosition = ConstCommon.listVectorEnemy [i, j];
						found = true;
						break;
					}
				}
			}
		}
		// Encodes the finished heading as 0 up, 1 right, 2 down, 3 left, matching the values
		// Random.Range(0, 4) draws below. Any other vector counts as up.
		int oldDirection = 0;
		if (directionMove == Vector3.up) {
			oldDirection = 0;
		} else if (directionMove == Vector3.right) {
			oldDirection = 1;
		} else if (directionMove == Vector3.down) {
			oldDirection = 2;
		} else if (directionMove == Vector3.left) {
			oldDirection = 3;
		}
		flag = true;
		idle = false;
		limitRandom = 0;
		while (flag) {
			limitRandom++;
			// After 1000 rejected draws the loop stops and hands over to ContinueMove. Any pending
			// ContinueMove is stopped first, so only one fallback is waiting at a time.
			if (limitRandom > 1000) {
				flag = false;
				idle = true;
				StopCoroutine ("ContinueMove");
				StartCoroutine ("ContinueMove");
			} else {
				int tempNum = Random.Range (0, 4);
				if (tempNum != oldDirection) {
					switch (tempNum) {
					case 0:
						{
							directionMove = Vector3.up;
							// Up is rejected at row 0 and left at column 0, whatever the flags
							// say, and another draw follows.
							if (sttX > 0) {
								if (oldDirection == 1) {
									if (!consLeft) {
										flag = false;
									}
								} else if (oldDirection == 2) {
									if (!consBot) {
										flag = false;
									}
								} else if (oldDirection == 3) {
									if (!consRight) {
										flag = false;
									}
								}
							}
							break;
						}
					case 1:
						{
							directionMove = Vector3.right;
							if (sttY < 13) {
								if (oldDirection == 0) {
									if (!consRight) {
										flag = false;
									}
								} else if (oldDirection == 2) {
									if (!consLeft) {
										flag = false;
									}
								} else if (oldDirection == 3) {
									if (!consBot) {
										flag = false;
									}
								}
							}
							break;
						}
					case 2:
						{
							directionMove = Vector3.down;
							if (sttX < 13) {
								if (oldDirection == 0) {
									if (!consBot) {
										flag = false;
									}
								} else if (oldDirection == 1) {
									if (!consRight) {
										flag = false;
									}
								} else if (oldDirection == 3) {
									if (!consLeft) {
										flag = false;
									}
								}
							}

							break;
						}
					case 3:
						{
							directionMove = Vector3.left;
							if (sttY > 0) {
								if (oldDirection == 0) {
									if (!consLeft) {
										flag = false;
									}
								} else if (oldDirection == 1) {
									if (!consBot) {
										flag = false;
									}
								} else if (oldDirection == 2) {
									if (!consRight) {
										flag = false;
									}
								}
							}
							break;
						}
					}
				}
			}
		}
			// When the fallback took over, Move is left to ContinueMove so that two tweens are not
			// started.
			if (!idle) {
				changeDirection (directionMove);
				Move ();
			}
	}

	// Update is called once per frame
	public void Update () {

        // Pulls the tank back inside the play area when it drifts past the local bounds. Only one
        // axis is corrected per frame because the checks are chained with else.
        if (-2.4f > transform.localPosition.x) {
            Vector3 _tempVector = transform.localPosition;
            _tempVector.x = -2.13f;
            transform.localPosition = _tempVector;
        } else if (2.4f < transform.localPosition.x) {
            Vector3 _tempVector = transform.localPosition;
            _tempVector.x = 2.16f;
            transform.localPosition = _tempVector;
        } else if (-2.5f > transform.localPosition.y) {
            Vector3 _tempVector = transform.localPosition;
            _tempVector.y = -2.21f;
            transform.localPosition = _tempVector;
        }else if (2.5f < transform.localPosition.y) {
            Vector3 _tempVector = transform.localPosition;
            _tempVector.y = 2.2f;
            transform.localPosition = _tempVector;
        }
		// Refreshes the side flags that RandomDirection reads. listUp has no flag here.
		if (listRight.Count == 0) {
			consRight = false;
		} else {
			consRight = true;
		}
		if (listLeft.Count == 0) {
			consLeft = false;
		} else {
			consLeft = true;
		}
		if (listDown.Count == 0) {
			consBot = false;
		} else {
			consBot = true;
		}
		// Fire uses this snapshot as the bullet origin.
		oldPositionEnemy = transform.localPosition;

		if (!MapControl.gamePause && !MapControl.gameOver && !EnemyControl.enemyPause) {
			// While a global upgrade is under way, each tank that sees a positive shared counter
			// consumes one unit of it. If the prefab is set, the tank replaces itself with
			// enemyType2Level4 at the same place and scale, so at most that many tanks upgrade.
			if (EnemyControl.allEnemyGoToLevel4 && EnemyControl.totalEnemyGoToLevel4 > 0) {
				EnemyControl.totalEnemyGoToLevel4--;
				if (enemyType2Level4 != null) {
					GameObject temp = (GameObject)Instantiate (enemyType2Level4);
					temp.transform.parent = thisTransfrom.parent;
					temp.transform.localPosition = thisTransfrom.localPosition;
					temp.transform.localScale = thisTransfrom.localScale;
					Destroy (gameObject);
				}
			}
			if (EnemyControl.allEnemyDie) {
				removeEnemy ();
			}
            // Starts a Fire coroutine every frame while the shared canFire flag is set. Each one
            // fires after 0.25 s.
            if (!EnemyControl.enemyPause && WeaponControl.canFire)
            {
                StartCoroutine("Fire");
            }
        }
		// On freeze, the running tween is paused once. After the freeze, if the tween is not
		// playing, Move starts a fresh tween toward a newly rolled target instead of resuming the
		// old one.
		if (EnemyControl.enemyPause && check && tween.IsPlaying()) {
			thisTransfrom.DOPause ();
			check = false;
		}
		if (!EnemyControl.enemyPause && !check && !tween.IsPlaying()) {
			Move ();
			check = true;
		
	}
    }

    /// <summary>
    /// Fires with the model's frequency and bullet count, from the position recorded in Update, in
    /// the direction getDirectionGameObject returns.
    /// </summary>
    IEnumerator Fire()
    {
        yield return new WaitForSeconds(0.25f);
        weapon.fireBullet(enemyModel.FrequencyBullet, enemyModel.TotalBullet, oldPositionEnemy, getDirectionGameObject());
    }

	/// <summary>
	/// Drops one entry from each of the three shared spawn-blocking lists that is non-empty,
	/// whatever zones this tank was inside.
	/// </summary>
	public void OnDestroy(){
		if (EnemyControl.listPositionCanShow_1.Count > 0) {
			EnemyControl.listPositionCanShow_1.RemoveAt (0);
		}

		if (EnemyControl.listPositionCanShow_2.Count > 0) {
			EnemyControl.listPositionCanShow_2.RemoveAt (0);
		}
		if (EnemyControl.listPositionCanShow_3.Count > 0) {
			EnemyControl.listPositionCanShow_3.RemoveAt (0);
		}
	}
	/// <summary>
	/// Undoes OnTriggerEnter2D. Leaving a sand collider pops one entry, and when none remain the
	/// normal speed is restored and movement restarts toward a new random target. Leaving a
	/// DontShowTank zone removes one entry from the matching shared list.
	/// </summary>
	public void OnTriggerExit2D(Collider2D other){
		if (other.transform.gameObject.tag == "construction_sand") {
			if (sand.Count > 0) {
				sand.RemoveAt (0);
			}
			if (sand.Count == 0) {
				speed = 1.25f;
				thisTransfrom.DOPause ();
				Move ();
			}
		} 

		if (other.gameObject.CompareTag ("DontShowTank1")) {
			if (EnemyControl.listPositionCanShow_1.Count > 0) {
				EnemyControl.listPositionCanShow_1.RemoveAt (0);
			}
			return;
		}
		if (other.gameObject.CompareTag ("DontShowTank2")) {
			if (EnemyControl.listPositionCanShow_2.Count > 0) {
				EnemyControl.listPositionCanShow_2.RemoveAt (0);
			}
			return;
		}
		if (other.gameObject.CompareTag ("DontShowTank3")) {
			if (EnemyControl.listPositionCanShow_3.Count > 0) {
				EnemyControl.listPositionCanShow_3.RemoveAt (0);
			}
			return;
		}
	}

	/// <summary>
	/// Checks sand first, then the spawn-blocking zones, then player bullets and items. A zone
	/// entry returns before the bullet and item checks.
	/// </summary>
	void OnTriggerEnter2D(Collider2D otherCollider)
    {
		// Only the first overlapping sand slows the tank. The tween is paused and Move restarts it
		// at 0.6, because the running tween's duration was fixed at the old speed.
		if (otherCollider.transform.gameObject.tag == "construction_sand") {
			if (sand.Count == 0) {
				speed = 0.6f;
				thisTransfrom.DOPause ();
				Move ();
			}
			sand.Add (otherCollider.gameObject);
		} 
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
        // A player bullet destroys this tank outright and adds it to the shared type 2 kill total.
        if (otherCollider.transform.gameObject.tag == "bulletPlayer")
        {
            removeEnemy();
            EnemyControl.totalEnemyType2Die += 1;
        }
		else if (otherCollider.transform.gameObject.tag == "Item_live")
        {
			// Each item pickup replaces this tank with another prefab under parentEnemy at the
			// same position and scale, clears displayItem and destroys the item. Item_live gives
			// enemyType2Level3, Item_start gives enemyType2Level4 and Item_weapon gives
			// enemyType4Level4.
			GameObject temp = (GameObject)Instantiate(enemyType2Level3);
            temp.transform.parent = parentEnemy.transform;
			temp.transform.localPosition = thisTransfrom.localPosition;
			temp.transform.localScale = thisTransfrom.localScale;
			displayItem = false;
			Destroy(otherCollider.gameObject);
            Destroy(gameObject);
        }
		else if (otherCollider.transform.gameObject.tag == "Item_start")
		{
			GameObject temp = (GameObject)Instantiate(enemyType2Level4);
            temp.transform.parent = parentEnemy.transform;
			temp.transform.localPosition = thisTransfrom.localPosition;
			temp.transform.localScale = thisTransfrom.localScale;
			displayItem = false;
			Destroy(otherCollider.gameObject);
            Destroy(gameObject);
        }
		else if (otherCollider.transform.gameObject.tag == "Item_weapon")
        {
			GameObject temp = (GameObject)Instantiate(enemyType4Level4);
            temp.transform.parent = parentEnemy.transform;
			temp.transform.localPosition = thisTransfrom.localPosition;
			temp.transform.localScale = thisTransfrom.localScale;
			displayItem = false;
			Destroy(otherCollider.gameObject);
			Destroy(gameObject);
        }else{
			enemyCollisionItem (otherCollider);

        }
    }

}
