/*
 * Moves one enemy tank across a 13 by 13 grid of cell positions stored in
 * ConstCommon.listVectorEnemy. Start finds the tank's starting cell. Move then tweens the tank
 * with DOTween a random number of cells in the current direction, and each finished tween calls
 * RandomDirection. RandomDirection snaps the tank to the nearest cell and draws a new direction;
 * after 1000 failed draws it hands off to the ContinueMove coroutine. Update mirrors the side
 * lists into the cons flags and clamps the position, then fires and swaps in upgraded prefabs. The
 * trigger callbacks track sand overlap and the shared EnemyControl spawn-position lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class EnemyTankType4Level1Control : EnemyTankControl {
	public GameObject enemyType4Level3;
	public GameObject enemyType4Level4;
	private EnemyModel enemyModel;
	private Vector3 oldPositionEnemy;
	private WeaponControl weapon;
	private Vector3 positionOld;
	public GameObject parentEnemy;
	private Vector3 directionMove;
	/// <summary>
	/// sttX is the first (row) index into listVectorEnemy, changed by up and down moves; sttY is
	/// the second (column) index, changed by left and right moves. After Move clamps them, both
	/// hold the target cell of the current tween.
	/// </summary>
	private int sttX;
	private int sttY;
	public bool collision;
	public Transform thisTransfrom;
	/// <summary>
	/// These flags are recomputed every Update from whether listLeft, listDown and listRight are
	/// empty, and RandomDirection reads them to reject a turn. No flag is derived from listUp; only
	/// ContinueMove reads that list.
	/// </summary>
	public bool consLeft;
	public bool consBot;
	public bool consRight;
	public List<GameObject> listRight;
	public List<GameObject> listDown;
	public List<GameObject> listLeft;
	public List<GameObject> listUp;
	/// <summary>
	/// Holds one entry per sand collider the tank is inside, so overlapping sand patches slow the
	/// tank once and restore its speed only when the last one is left.
	/// </summary>
	public List<GameObject> sand;
	/// <summary>
	/// Loop state for RandomDirection: flag keeps the draw loop running, idle marks a handoff to
	/// ContinueMove, and limitRandom counts the draws.
	/// </summary>
	bool flag;
	bool idle;
	int limitRandom;
	/// <summary>
	/// Units per second. Move uses it as tween duration = distance / speed, so changing it only
	/// takes effect when Move is called again.
	/// </summary>
	public float speed;

	/// <summary>
	/// Fills the EnemyModel that Fire reads; FrequencyBullet and TotalBullet are passed straight to
	/// WeaponControl.fireBullet.
	/// </summary>
	private void createEnemyObject () {
		enemyModel = new EnemyModel ();
		enemyModel.Position = transform.position;
		enemyModel.TotalBullet = ConstCommon.totalBulletPerFireOfEnemy;
		enemyModel.SpeedBullet = ConstCommon.speedBulletOfEnemy;
		enemyModel.VerifiDestroyStone = false;
		enemyModel.FrequencyBullet = ConstCommon.frequencyFireOfEnemy;
		enemyModel.ScoreEnemy = 400;
	}

	public void Awake () {
		// Level-1 sprite and scale; the subclasses replace the sprite in their Start after
		// base.Start runs.
		this.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite [8];
		this.transform.localScale = new Vector3 (0.27f, 0.27f, 0);
		createEnemyObject ();
		weapon = this.GetComponent<WeaponControl> ();
		this.oldPositionEnemy = this.transform.position;
		this.parentEnemy = GameObject.FindGameObjectWithTag ("ContainEnemy");
		// The lists are created in Awake, which runs before Start and Update, so those methods
		// never read a null list.
		listRight = new List<GameObject> ();
		listDown = new List<GameObject> ();
		listLeft = new List<GameObject> ();
		listUp = new List<GameObject> ();
		sand = new List<GameObject> ();
		thisTransfrom = transform;
	}
	// Use this for initialization
	public void Start () {
		speed = 0.5f;
		directionMove = Vector3.down;
		changeDirection (directionMove);
		bool found = false;
		// Needs an exact match between localPosition and a grid cell. If nothing matches, sttX and
		// sttY stay at their default 0 and the first move starts from cell [0,0].
		for (int i = 0; i < 13 && !found; i++) {
			for (int j = 0; j < 13; j++) {
				if (ConstCommon.listVectorEnemy [i, j] == this.transform.localPosition) {
					sttX = i;
					sttY = j;
					found = true;
					break;
				}
			}
		}
		// Starts the self-repeating chain Move → tween → RandomDirection → Move.
		Move ();
	}
	/// <summary>
	/// Each direction branch adds a random run length to one index and clamps it to the grid edge
	/// (0 or 12), then tweens along one axis to that cell. Random.Range with ints excludes the
	/// upper bound, so down runs are 6–11 cells and the other directions are 1–11. For example, at
	/// sttX 3 a roll of 8 gives row 11, while a roll of 10 gives 13, which clamps to 12. At speed
	/// 0.5 a distance of 1.0 takes 2 seconds.
	/// </summary>
	public void Move () {
		if (directionMove == Vector3.down) {
			int runLength = Random.Range (6, 12);
			sttX += runLength;
			if (sttX < 13) {
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				// OnComplete(RandomDirection) is what keeps the tank moving; a tween that is
				// paused or killed never reaches it.
				this.transform.DOLocalMoveY (cell.y, Mathf.Abs (cell.y - thisTransfrom.localPosition.y) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttX = 12;
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveY (cell.y, Mathf.Abs (cell.y - thisTransfrom.localPosition.y) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}

		} 

		if (directionMove == Vector3.right) {
			int runLength = Random.Range (1, 12);
			sttY += runLength;
			if (sttY < 13) {
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveX (cell.x, Mathf.Abs (cell.x - thisTransfrom.localPosition.x) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else  {
				sttY = 12;
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveX (cell.x, Mathf.Abs (cell.x - thisTransfrom.localPosition.x) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		} 
		if (directionMove == Vector3.up) {
			int runLength = Random.Range (1, 12);
			sttX -= runLength;
			// An index of exactly 0 falls to the else branch, which sets it to 0 again, so both
			// branches give the same target.
			if (sttX > 0) {
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveY (cell.y, Mathf.Abs (cell.y - thisTransfrom.localPosition.y) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttX = 0;
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveY (cell.y, Mathf.Abs (cell.y - thisTransfrom.localPosition.y) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}

		} 
		if (directionMove == Vector3.left) {
			int runLength = Random.Range (1, 12);
			sttY -= runLength;
			if (sttY > 0) {
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveX (cell.x, Mathf.Abs (cell.x - thisTransfrom.localPosition.x) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			} else {
				sttY = 0;
				Vector3 cell = ConstCommon.listVectorEnemy [sttX, sttY];
				this.transform.DOLocalMoveX (cell.x, Mathf.Abs (cell.x - thisTransfrom.localPosition.x) / speed, false).SetEase (Ease.Linear).OnComplete (RandomDirection);
			}
		} 
	}
	/// <summary>
	/// Fallback used after RandomDirection gives up. It waits one second, then picks the first
	/// empty side list in the order right, left, up, down. That choice is mapped to a direction
	/// based on the tank's facing angle. If no angle matches or every list is non-empty,
	/// directionMove keeps the last value drawn in RandomDirection.
	/// </summary>
	IEnumerator ContinueMove () {
		yield return new WaitForSeconds (1);
		Debug.Log (listDown.Count + "--" + listRight.Count + "--" + listLeft.Count + "--" + listUp.Count +  "--"+consBot + consLeft + consRight + "--"  + thisTransfrom.localEulerAngles.z);

		if (thisTransfrom.localEulerAngles.z == ConstCommon.angleUp && sttX > 0) {
			if (listRight.Count == 0) {
				directionMove = Vector3.right;
			}
			else if (listLeft.Count == 0) {
				directionMove = Vector3.left;
			}
			else if (listUp.Count == 0) {
				directionMove = Vector3.up;
			}
			else if (listDown.Count == 0) {
				directionMove = Vector3.down;
			}
		} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleDown && sttX < 13) {
			if (listRight.Count == 0) {
				directionMove = Vector3.left;
			}
			else if (listLeft.Count == 0) {
				directionMove = Vector3.right;
			}
			else if (listUp.Count == 0) {
				directionMove = Vector3.down;
			}
			else if (listDown.Count == 0) {
				directionMove = Vector3.up;
			}
		} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleLeft && sttY > 0) {
			if (listRight.Count == 0) {
				directionMove = Vector3.up;
			}
			else if (listLeft.Count == 0) {
				directionMove = Vector3.down;
			}
			else if (listUp.Count == 0) {
				directionMove = Vector3.left;
			}
			else if (listDown.Count == 0) {
				directionMove = Vector3.right;
			}
		} else if (thisTransfrom.localEulerAngles.z == ConstCommon.angleRight && sttY < 13) {
			if (listRight.Count == 0) {
				directionMove = Vector3.down;
			}
			else if (listLeft.Count == 0) {
				directionMove = Vector3.up;
			}
			else if (listUp.Count == 0) {
				directionMove = Vector3.right;
			}
			else if (listDown.Count == 0) {
				directionMove = Vector3.left;
			}
		}
		// Resets collision, applies the new facing through changeDirection, and restarts the
		// movement chain.
		collision = false;
		changeDirection (directionMove);
		Move ();
	}
    
    public void RandomDirection () {
        // Pauses any tween still running on this transform, so the new tween started below does
        // not run alongside an older one.
        DOTween.Pause (this.transform);
		bool found = false;
		// Takes the first cell within 0.2 units on both axes and snaps the tank to it, correcting
		// sttX and sttY to where the tank actually stopped. If no cell is that close, the indices
		// keep their previous values.
		for (int i = 0; i < 13 && !found; i++) {
			for (int j = 0; j < 13; j++) {
				Vector3 cell = ConstCommon.listVectorEnemy [i, j];
				if (Mathf.Abs (thisTransfrom.localPosition.x - cell.x) < 0.2f) {
					if (Mathf.Abs (thisTransfrom.localPosition.y - cell.y) < 0.2f) {
						sttX = i;
						sttY = j;
						thisTransfrom.localPosition = ConstCommon.listVectorEnemy [i, j];
						found = true;
						break;
					}
				}
			}
		}
		// Encodes the current heading as 0 up, 1 right, 2 down and 3 left to match the random draw
		// below.
		int directionCurrent = 0;
		if (directionMove == Vector3.up) {
			directionCurrent = 0;
		} else if (directionMove == Vector3.right) {
			directionCurrent = 1;
		} else if (directionMove == Vector3.down) {
			directionCurrent = 2;
		} else if (directionMove == Vector3.left) {
			directionCurrent = 3;
		}
		flag = true;
		idle = false;
		limitRandom = 0;
		// Draws 0–3 until the draw differs from the current heading and the cons flag checked for
		// that turn is false. Which flag is checked depends on the current heading, so the test is
		// relative to the tank's facing. directionMove is overwritten even by rejected draws. When
		// a move runs off the top row (sttX 0) or the left column (sttY 0), the tank cannot be
		// accepted there and the loop keeps drawing.
		while (flag == true) {
			limitRandom++;
			// After 1000 draws the loop stops and ContinueMove takes over. StopCoroutine first
			// cancels a pending run started by name, so only one runs at a time.
			if (limitRandom > 1000) {
				flag = false;
				idle = true;
				StopCoroutine ("ContinueMove");
				StartCoroutine ("ContinueMove");
				break;
			}
			int random;
			random = Random.Range (0, 4);
			if (directionCurrent != random) {
				switch (random) {
				case 0:
					directionMove = Vector3.up;
					if (sttX > 0) {
						if (directionCurrent == 1) {
							
							if (consLeft == false) {
								flag = false;
							}
						} else if (directionCurrent == 2) {
							if (consBot == false) {
								flag = false;
							}
						} else  if (directionCurrent == 3) {
							if (consRight == false) {
								flag = false;

							}
						}
					}
					break;
				case 1:
					directionMove = Vector3.right;
					if (sttY < 13) {

						if (directionCurrent == 0) {
							if (consRight == false) {
								flag = false;
							}
						} else if (directionCurrent == 2) {
							if (consLeft == false) {
								flag = false;

							}
						} else  if (directionCurrent == 3) {
							if (consBot == false) {
								flag = false;

							}
						}
					}
					break;
				case 2:
					directionMove = Vector3.down;
					if (sttX < 13) {

						if (directionCurrent == 0) {
							if (consBot == false) {
								flag = false;
							}
						} else if (directionCurrent == 1) {
							if (consRight == false) {
								flag = false;
							}
						} else if (directionCurrent == 3) {
							if (consLeft == false) {
								flag = false;
							}
						}
					}
					break;
				case 3:
					directionMove = Vector3.left;
					if (sttY > 0) {

						if (directionCurrent == 0) {
							if (consLeft == false) {
								flag = false;
							}
						} else if (directionCurrent == 1) {
							if (consBot == false) {
								flag = false;
							}
						} else if (directionCurrent == 2) {
							if (consRight == false) {
								flag = false;
							}
						}
					}
					break;
				}
			}
		}
		// When idle is set, ContinueMove starts the next move after its delay, so nothing moves
		// here.
		if (idle == false) {
			collision = false;
			changeDirection (directionMove);
			Move ();
		}
	}
    
	public void OnDestroy () {
		// Removes one entry from each shared spawn-position list, if any, whether or not this tank
		// added one.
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

	public void Update () {
		// Clamps a tank that drifted past ±2.4 on x or ±2.5 on y back inside. Only the first
		// matching case is handled per frame.
		if (-2.4f > this.transform.localPosition.x) {
			Vector3 v3 = this.transform.localPosition;
			v3.x = -2.13f;
			this.transform.localPosition = v3;

		} else if (2.4f < this.transform.localPosition.x) {
			Vector3 v3 = this.transform.localPosition;
			v3.x = 2.16f;
			this.transform.localPosition = v3;
		} else if (-2.5f > this.transform.localPosition.y) {
			Vector3 v3 = this.transform.localPosition;
			v3.y = -2.21f;
			this.transform.localPosition = v3;
		} else if (2.5f < this.transform.localPosition.y) {
			Vector3 v3 = this.transform.localPosition;
			v3.y = 2.2f;
			this.transform.localPosition = v3;
		}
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


		// Stores the position each frame because Fire reads it 0.25 s later as the bullet origin.
		oldPositionEnemy = this.transform.localPosition;
		if (MapControl.gamePause == false && MapControl.gameOver == false && EnemyControl.enemyPause == false) {
			// Shared countdown: each tank that sees it above 0 decrements it once and replaces
			// itself with the level-4 prefab. At most totalEnemyGoToLevel4 tanks are converted,
			// and the count still drops if the prefab is null.
			if (EnemyControl.allEnemyGoToLevel4 == true && EnemyControl.totalEnemyGoToLevel4 > 0) {
				EnemyControl.totalEnemyGoToLevel4--;
				if (enemyType4Level4 != null) {
					GameObject enemyLevel4 = (GameObject)(GameObject.Instantiate (enemyType4Level4));
					enemyLevel4.transform.parent = this.transform.parent;
					enemyLevel4.transform.localPosition = this.transform.localPosition;
					enemyLevel4.transform.localScale = this.transform.localScale;
					enemyLevel4.tag = "Enemy";
					Destroy (this.gameObject);
				}
			}
			if (EnemyControl.allEnemyDie == true) {
				removeEnemy ();
			}
			// Starts a new Fire coroutine on every frame that WeaponControl.canFire is true. Each
			// coroutine calls fireBullet once, 0.25 s later.
			if (EnemyControl.enemyPause == false && WeaponControl.canFire == true) {
				StartCoroutine ("Fire");
			}
		}
	}
	IEnumerator Fire () {
		yield return new WaitForSeconds (0.25f);
		weapon.fireBullet (enemyModel.FrequencyBullet, enemyModel.TotalBullet, oldPositionEnemy, getDirectionGameObject ());
	}
	public void OnTriggerExit2D (Collider2D other) {

		// Leaving one sand collider drops one entry. Once the list is empty, speed returns to 0.5
		// and the tween is restarted so the new speed applies. Move then draws a fresh run from
		// the stored target indices.
		if (other.transform.gameObject.tag == "construction_sand") {
			if (sand.Count > 0) {
				sand.RemoveAt (0);
			}
			if (sand.Count == 0) {
				speed = 0.5f;
				DOTween.Pause (thisTransfrom);
				Move ();
			}
		}
		// The three DontShowTank tags undo the Add made in OnTriggerEnter2D by removing the oldest
		// entry, and then return.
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
	/// DontShowTank colliders are recorded in the shared lists and end the handler. A sand collider
	/// is also passed on to the tag chain below and reaches the final else branch.
	/// </summary>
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
			// Only the first sand overlap halves speed to 0.25 and restarts the tween; later
			// overlaps are just counted.
			if (sand.Count == 0) {
				speed = 0.25f;
				DOTween.Pause (thisTransfrom);
				Move ();
			}
			sand.Add (otherCollider.gameObject);

		}
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			removeEnemy ();
			EnemyControl.totalEnemyType4Die++;
		} else if (otherCollider.transform.gameObject.tag == "Item_live") {
			GameObject enemyLevel3 = (GameObject)(GameObject.Instantiate (enemyType4Level3));
			enemyLevel3.transform.parent = parentEnemy.transform;
			enemyLevel3.transform.localPosition = this.transform.localPosition;
			enemyLevel3.transform.localScale = this.transform.localScale;
			displayItem = false;
			Destroy (otherCollider.gameObject);
			Destroy (this.gameObject);
		} else if (otherCollider.transform.gameObject.tag == "Item_start") {
			GameObject enemyLevel4 = (GameObject)(GameObject.Instantiate (enemyType4Level4));
			enemyLevel4.transform.parent = parentEnemy.transform;
			enemyLevel4.transform.localPosition = this.transform.localPosition;
			enemyLevel4.transform.localScale = this.transform.localScale;
			displayItem = false;
			Destroy (otherCollider.gameObject);
			Destroy (this.gameObject);
		} else if (otherCollider.transform.gameObject.tag == "Item_weapon") {
			GameObject enemyLevel4 = (GameObject)(GameObject.Instantiate (enemyType4Level4));
			enemyLevel4.transform.parent = parentEnemy.transform;
			enemyLevel4.transform.localPosition = this.transform.localPosition;
			enemyLevel4.transform.localScale = this.transform.localScale;
			displayItem = false;
			Destroy (otherCollider.gameObject);
			Destroy (this.gameObject);
		} else {
			// Any other tag is handled by the inherited enemyCollisionItem.
			enemyCollisionItem (otherCollider);
		}
	}
}
