/*
 * Drives one enemy tank on a 13 by 13 grid of positions held in ConstCommon.listVectorEnemy. Start
 * finds the tank's cell, and Move tweens it a random number of cells along directionMove with
 * DOTween. Each finished tween calls RandomDirection, which snaps the tank to the nearest cell and
 * draws a new heading, so Move and RandomDirection form a loop. The public contact lists become
 * the cons flags each Update, and those flags veto turns; after 1000 vetoed draws ContinueMove
 * takes over. Update also keeps the tank inside the arena, reacts to global EnemyControl flags and
 * starts firing. The trigger handlers slow the tank on sand, maintain the shared
 * listPositionCanShow lists, and kill or replace it on bullets and items.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using DG.Tweening;

public class EnemyTankType3Level1Control : EnemyTankControl {
	/// <summary>
	/// Move acts only on the four unit axis vectors; any other value leaves the tank standing.
	/// </summary>
	private Vector3 directionMove; // set huong di chuyen
	private EnemyModel enemyModel;
	private Vector3 oldPositionEnemy;
	private WeaponControl weapon;
	private Vector3 positionOld;
	public GameObject parentEnemy;
	public GameObject enemyType3Level3;
	public GameObject enemyType3Level4;
	public GameObject enemyType4Level4;
	private Vector3 positionBefore;
	/// <summary>
	/// Row (sttX, moved along y) and column (sttY, moved along x) of the tank's cell in
	/// ConstCommon.listVectorEnemy; Move clamps both to 0..12.
	/// </summary>
	private int sttX, sttY;
	public bool collision;
	public Transform thisTransfrom;
	/// <summary>
	/// Recomputed each Update from the matching contact list. RandomDirection reads them relative
	/// to the current heading: consLeft for a left turn, consRight for a right turn and consBot for
	/// reversing.
	/// </summary>
	public bool consLeft, consBot, consRight;
	public List<GameObject> listRight, listDown, listLeft, listUp;
	/// <summary>
	/// flag keeps RandomDirection's draw loop running; idle records that the loop gave up and
	/// handed over to ContinueMove.
	/// </summary>
	private bool flag, idle;
	private int limitRandom;
	/// <summary>
	/// Local units per second. Tween durations are distance divided by this, and it is 0.75
	/// normally and 0.35 on sand.
	/// </summary>
	public float speed;
	/// <summary>
	/// Holds one entry per sand trigger currently overlapped, so overlapping tiles slow the tank
	/// only once and it speeds up only after leaving the last one.
	/// </summary>
	public List<GameObject> sand;

	/// <summary>
	/// Fills the model with the shared ConstCommon firing settings; Fire later reads
	/// FrequencyBullet and TotalBullet from it.
	/// </summary>
	private void createEnemyObject(){
		enemyModel = new EnemyModel ();
		enemyModel.Position = this.transform.position;
		enemyModel.TotalBullet = ConstCommon.totalBulletPerFireOfEnemy;
		enemyModel.SpeedBullet = ConstCommon.speedBulletOfEnemy;
		enemyModel.VerifiDestroyStone = false;
		enemyModel.FrequencyBullet = ConstCommon.frequencyFireOfEnemy;
		enemyModel.ScoreEnemy = 300;
	}

	/// <summary>
	/// Sets up references and empty lists before Start and Update run, so the handlers and Update
	/// can use the lists without null checks.
	/// </summary>
	public void Awake(){
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[16];
		createEnemyObject ();
		weapon = this.GetComponent<WeaponControl>();
		// Replacement tanks spawned by the item handlers are parented to this object.
		parentEnemy = GameObject.FindGameObjectWithTag ("ContainEnemy");
		listRight = new List<GameObject>();
		listDown = new List<GameObject>();
		listLeft = new List<GameObject>();
		listUp = new List<GameObject>();
		sand = new List<GameObject>();
		thisTransfrom = transform;
	}

	public void Start(){
		// Every tank starts heading down at normal speed.
		speed = 0.75f;
		directionMove = Vector3.down;
		changeDirection (directionMove);
		bool found = false;
		// Looks for the cell whose stored position equals the spawn position, using Unity's
		// Vector3 ==, which tolerates only tiny differences. If no cell matches, sttX and sttY
		// keep their default 0.
		for(int i = 0; i < 13 && !found; ++i){
			for(int j = 0; j < 13; ++j){
				if(ConstCommon.listVectorEnemy[i,j] == this.transform.localPosition){
					sttX = i;
					sttY = j;
					found = true;
					break;
				}
			}
		}
		// Starts the Move and RandomDirection cycle.
		Move ();
	}

	/// <summary>
	/// Picks a random cell count along directionMove and clamps the target row or column to 0..12.
	/// It then tweens the one changing axis to that cell, and the tween's completion calls
	/// RandomDirection. sttX and sttY point at the target as soon as this runs, before the tank
	/// arrives.
	/// </summary>
	public void Move(){
		
		if(directionMove == Vector3.down) {
			// Downward steps are 6 to 11 cells because Random.Range's int maximum is exclusive;
			// the other directions use 1 to 11. Example: row 3 + 8 gives row 11, while row 9 + 6
			// gives 15, which is clamped to 12.
			int i = Random.Range(6,12);
			sttX += i;
			if(sttX < 13){
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				// Duration is distance over speed, so the pace stays constant: 1.5 units take 2
				// seconds at 0.75 and about 4.3 seconds at 0.35. Linear ease keeps the speed even
				// at both ends.
				transform.DOLocalMoveY(newPos.y, Mathf.Abs(newPos.y - thisTransfrom.localPosition.y)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
			else {
				sttX = 12;
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveY(newPos.y, Mathf.Abs(newPos.y - thisTransfrom.localPosition.y)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
		}

		if(directionMove == Vector3.right){
			int i = Random.Range(1,12);
			sttY += i;
			if(sttY < 13){
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveX(newPos.x, Mathf.Abs(newPos.x - thisTransfrom.localPosition.x)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
			else {
				sttY = 12;
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveX(newPos.x, Mathf.Abs(newPos.x - thisTransfrom.localPosition.x)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
		}

		if(directionMove == Vector3.up) {
			int i = Random.Range(1,12);
			sttX -= i;
			// Row 0, or any result below it, ends up at row 0.
			if(sttX > 0){
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveY(newPos.y, Mathf.Abs(newPos.y - thisTransfrom.localPosition.y)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
			else {
				sttX = 0;
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveY(newPos.y, Mathf.Abs(newPos.y - thisTransfrom.localPosition.y)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
		}

		if(directionMove == Vector3.left){
			int i = Random.Range(1,12);
			sttY -= i;
			if(sttY > 0){
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveX(newPos.x, Mathf.Abs(newPos.x - thisTransfrom.localPosition.x)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
			else {
				sttY = 0;
				Vector3 newPos = ConstCommon.listVectorEnemy[sttX,sttY];
				transform.DOLocalMoveX(newPos.x, Mathf.Abs(newPos.x - thisTransfrom.localPosition.x)/speed).SetEase(Ease.Linear).OnComplete(RandomDirection);
			}
		}
	}

	/// <summary>
	/// Fallback once RandomDirection gives up. It waits a second, then takes the first empty
	/// contact list in the order right, left, up, down, and maps that side to a world direction
	/// from the facing angle. For example, facing down with listRight empty gives Vector3.left. If
	/// no angle and bound test matches, or every list is full, directionMove keeps its last value.
	/// </summary>
	private IEnumerator ContinueMove() {
		yield return new WaitForSeconds(1f);
		Debug.Log(listDown.Count + "--" + listRight.Count + "--" + listLeft.Count + "--" + listUp.Count + "--" + consBot + consLeft + consRight + "--" + thisTransfrom.localEulerAngles.z);
		if(thisTransfrom.localEulerAngles.z == ConstCommon.angleUp && sttX > 0){
			if(listRight.Count == 0) directionMove = Vector3.right;
			else if(listLeft.Count == 0) directionMove = Vector3.left;
			else if(listUp.Count == 0) directionMove = Vector3.up;
			else if(listDown.Count == 0) directionMove = Vector3.down;
		}
		else if(thisTransfrom.localEulerAngles.z == ConstCommon.angleDown && sttX < 13){
			if(listRight.Count == 0) directionMove = Vector3.left;
			else if(listLeft.Count == 0) directionMove = Vector3.right;
			else if(listUp.Count == 0) directionMove = Vector3.down;
			else if(listDown.Count == 0) directionMove = Vector3.up;
		}
		else if(thisTransfrom.localEulerAngles.z == ConstCommon.angleLeft && sttY > 0){
			if(listRight.Count == 0) directionMove = Vector3.up;
			else if(listLeft.Count == 0) directionMove = Vector3.down;
			else if(listUp.Count == 0) directionMove = Vector3.left;
			else if(listDown.Count == 0) directionMove = Vector3.right;
		}
		else if(thisTransfrom.localEulerAngles.z == ConstCommon.angleRight && sttY < 13){
			if(listRight.Count == 0) directionMove = Vector3.down;
			else if(listLeft.Count == 0) directionMove = Vector3.up;
			else if(listUp.Count == 0) directionMove = Vector3.right;
			else if(listDown.Count == 0) directionMove = Vector3.left;
		}
		// Clears collision and reapplies the heading before moving, the same sequence
		// RandomDirection ends with.
		collision = false;
		changeDirection(directionMove);
		Move();
	}
	
	/// <summary>
	/// Called when a Move tween completes. It snaps the tank to a grid cell, redraws the heading
	/// until one is accepted, then starts the next Move.
	/// </summary>
	public void RandomDirection(){
		// Pauses tweens on this transform so they no longer move it after the snap below.
		transform.DOPause ();
		bool found = false;
		for(int i = 0; i < 13 && !found; ++i){
			for(int j = 0; j < 13; ++j){
				Vector3 tile = ConstCommon.listVectorEnemy[i,j];
				// Accepts a cell within 0.2 units on both axes and writes its exact position back,
				// removing drift. If no cell is that close, the indices and the position stay as
				// they were.
				if(Mathf.Abs(thisTransfrom.localPosition.x - tile.x) < 0.2f && Mathf.Abs(thisTransfrom.localPosition.y - tile.y) < 0.2f){
					sttX = i;
					sttY = j;
					thisTransfrom.localPosition = ConstCommon.listVectorEnemy[i,j];
					found = true;
					break;
				}
			}
		}
		// Encodes the current heading as 0 up, 1 right, 2 down, 3 left. The draw never picks it
		// again, so a successful draw always changes the heading.
		int willNotRandom = 0; // set huong ko random
		if(directionMove == Vector3.up){
			willNotRandom = 0;
		}
		else if(directionMove == Vector3.right){
			willNotRandom = 1;
		}
		else if(directionMove == Vector3.down) {
			willNotRandom = 2;
		}
		else if(directionMove == Vector3.left){
			willNotRandom = 3;
		}
		flag = true;
		idle = false;
		limitRandom = 0;
		// Draws 0..3 until a candidate is both in bounds and has its side free. A rejected
		// candidate still overwrites directionMove, and that value is what ContinueMove sees if
		// the loop gives up.
		while(flag){
			limitRandom++;
			// After 1000 rejected draws the tank stays put. ContinueMove is stopped and restarted
			// by name, so only one copy is pending.
			if(limitRandom > 1000){
				flag = false;
				idle = true;
				StopCoroutine ("ContinueMove");
				StartCoroutine ("ContinueMove");
			}
			else {
			int rd = Random.Range(0, 4);
			if(rd != willNotRandom){
				// Each case checks the candidate's grid bound, then the cons flag for where the
				// candidate lies relative to the current heading. Example: heading right (1), up
				// is a left turn, so it is accepted when sttX > 0 and consLeft is false. The inner
				// break only leaves the switch.
				switch(rd){
					case 0: directionMove = Vector3.up;
							if(sttX > 0){
								if(willNotRandom == 1 && consLeft == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 2 && consBot == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 3 && consRight == false) {
									flag = false;
									break;
								}
							}
							break;
					case 1: directionMove = Vector3.right;
							if(sttY < 13){
								if(willNotRandom == 0 && consRight == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 2 && consLeft == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 3 && consBot == false) {
									flag = false;
									break;
								}
							}
							break;
					case 2: directionMove = Vector3.down;
							if(sttX < 13){
								if(willNotRandom == 0 && consBot == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 1 && consRight == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 3 && consLeft == false) {
									flag = false;
									break;
								}
							}
							break;
					case 3: directionMove = Vector3.left;
							if(sttY > 0){
								if(willNotRandom == 0 && consLeft == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 1 && consBot == false) {
									flag = false;
									break;
								}
								else if(willNotRandom == 2 && consRight == false) {
									flag = false;
									break;
								}
							}
							break;
				}
			}
			}
		}
		// When the loop gave up, ContinueMove does the moving instead.
		if(!idle){
			collision = false;
			changeDirection(directionMove);
			Move();
		}
	}
	/// <summary>
	/// Removes the first entry from each of the three shared listPositionCanShow lists that has
	/// one, whichever areas the tank was inside.
	/// </summary>
	public void OnDestroy() {
		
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
	/// Each frame pushes the tank back inside the arena, refreshes the cons flags and records the
	/// position Fire uses. While play is running it also applies the global enemy flags.
	/// </summary>
	public void Update(){
		// The else-if chain corrects only one axis per frame. For example, x = -2.45 becomes
		// -2.13, and any y overshoot waits for the next frame.
		if(-2.4f > transform.localPosition.x){
			Vector3 cVector = transform.localPosition;
			cVector.x = -2.13f;
			transform.localPosition = cVector;
		}
		else if(2.4f < transform.localPosition.x){
			Vector3 cVector = transform.localPosition;
			cVector.x = 2.16f;
			transform.localPosition = cVector;
		}
		else if(-2.5f > transform.localPosition.y){
			Vector3 cVector = transform.localPosition;
			cVector.y = -2.21f;
			transform.localPosition = cVector;
		}
		else if(2.5f < transform.localPosition.y){
			Vector3 cVector = transform.localPosition;
			cVector.y = 2.20f;
			transform.localPosition = cVector;
		}

		// listUp has no flag; only ContinueMove reads it.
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
		
		// Fire reads this after its delay, so shots start from the most recently recorded
		// position.
		oldPositionEnemy = this.transform.localPosition;
		if(!MapControl.gamePause && !MapControl.gameOver && !EnemyControl.enemyPause){
			// Each tank that sees the global upgrade request uses up one unit of
			// totalEnemyGoToLevel4. It then replaces itself with the level-4 prefab at the same
			// place, parent and scale.
			if(EnemyControl.allEnemyGoToLevel4 && EnemyControl.totalEnemyGoToLevel4 > 0){
				EnemyControl.totalEnemyGoToLevel4--;
				if(enemyType3Level4 != null){
					GameObject enemy = (GameObject)Instantiate(enemyType3Level4);
					enemy.transform.parent = this.transform.parent;
					enemy.transform.localPosition = this.transform.localPosition;
					enemy.transform.localScale = this.transform.localScale;
					Destroy(this.gameObject);
				}
			}
			if(EnemyControl.allEnemyDie){
				removeEnemy();
			}
			// A new Fire coroutine starts on every frame this holds, and each one fires once after
			// 0.25 seconds.
			if(!EnemyControl.enemyPause && WeaponControl.canFire){
				StartCoroutine("Fire");
			}
		}
	}

	IEnumerator Fire() {
		yield return new WaitForSeconds(0.25f);
		weapon.fireBullet(enemyModel.FrequencyBullet ,enemyModel.TotalBullet,oldPositionEnemy, getDirectionGameObject());
	}

	/// <summary>
	/// Leaving sand removes one tracked tile, and only leaving the last one restores normal speed
	/// and restarts Move at that speed. Leaving a DontShowTank area removes the first entry of the
	/// matching shared list.
	/// </summary>
	public void OnTriggerExit2D(Collider2D other){
		if(other.transform.gameObject.tag == "construction_sand"){
			if(sand.Count > 0) sand.RemoveAt(0);
			if(sand.Count == 0){
				speed = 0.75f;
				thisTransfrom.DOPause();
				// Move draws a new random step from the stored indices, which already point at the
				// previous target.
				Move();
			}
		}
		if(other.gameObject.CompareTag("DontShowTank1")){
			if(EnemyControl.listPositionCanShow_1.Count>0){
				EnemyControl.listPositionCanShow_1.RemoveAt(0);
			}
			return;
		}
		if(other.gameObject.CompareTag("DontShowTank2")){
			if(EnemyControl.listPositionCanShow_2.Count>0){
				EnemyControl.listPositionCanShow_2.RemoveAt(0);
			}
			return;
		}
		if(other.gameObject.CompareTag("DontShowTank3")){
			if(EnemyControl.listPositionCanShow_3.Count>0){
				EnemyControl.listPositionCanShow_3.RemoveAt(0);
			}
			return;
		}
	}
	/// <summary>
	/// Entering the first sand tile slows the tank and restarts Move; later tiles are only counted.
	/// The sand branch has no return, so the same collider is then tested against the other tags.
	/// </summary>
	void OnTriggerEnter2D (Collider2D otherCollider) {
		if(otherCollider.transform.gameObject.tag == "construction_sand"){
			if(sand.Count == 0){
				speed = 0.35f;
				thisTransfrom.DOPause();
				Move();
			}
			sand.Add(otherCollider.gameObject);
		}
		// DontShowTank areas append themselves to the matching shared list; the exit and destroy
		// handlers remove entries again.
		if(otherCollider.gameObject.CompareTag("DontShowTank1")){
			EnemyControl.listPositionCanShow_1.Add(otherCollider.gameObject);
			return;
		}
		if(otherCollider.gameObject.CompareTag("DontShowTank2")){
			EnemyControl.listPositionCanShow_2.Add(otherCollider.gameObject);
			return;
		}
		if(otherCollider.gameObject.CompareTag("DontShowTank3")){
			EnemyControl.listPositionCanShow_3.Add(otherCollider.gameObject);
			return;
		}
		// A player bullet removes this tank at once and counts toward totalEnemyType3Die.
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			removeEnemy();
			EnemyControl.totalEnemyType3Die++;
			return;
		} else {
			// Each item replaces this tank with another prefab at the same local position and
			// scale under parentEnemy, then destroys both the item and the tank. Item_live gives
			// type 3 level 3, Item_start gives type 3 level 4, and Item_weapon gives type 4 level
			// 4.
			if(otherCollider.transform.gameObject.tag == "Item_live"){
				GameObject tank_lv_3 = (GameObject)Instantiate (enemyType3Level3);
				tank_lv_3.transform.parent = parentEnemy.transform;
				tank_lv_3.transform.localPosition = this.transform.localPosition;
				tank_lv_3.transform.localScale = this.transform.localScale;
				displayItem = false;
				Destroy (otherCollider.gameObject);
				Destroy (this.gameObject);
				return;
			}
			else if(otherCollider.transform.gameObject.tag == "Item_start"){
				GameObject enemy = (GameObject)Instantiate (enemyType3Level4);
				enemy.transform.parent = parentEnemy.transform;
				enemy.transform.localPosition = this.transform.localPosition;
				enemy.transform.localScale = this.transform.localScale;
				displayItem = false;
				Destroy (otherCollider.gameObject);
				Destroy (this.gameObject);
				return;
			}
			else if(otherCollider.transform.gameObject.tag == "Item_weapon"){
				GameObject enemy = (GameObject)Instantiate (enemyType4Level4);
				enemy.transform.parent = parentEnemy.transform;
				enemy.transform.localPosition = this.transform.localPosition;
				enemy.transform.localScale = this.transform.localScale;
				displayItem = false;
				Destroy (otherCollider.gameObject);
				Destroy (this.gameObject);
				return;
			}
			// Any other collider goes to the inherited enemyCollisionItem handler.
			enemyCollisionItem (otherCollider);
		}
	}
}
