/*
 * Drives a type-5 level-1 enemy tank. Start builds its EnemyModel from ConstCommon and sets an
 * initial downward heading, then Update moves it and fires through WeaponControl. Collision
 * callbacks and a once-a-second stuck check set enemyMoving and kien, which Update reads to pick a
 * new random heading or to hold still. A player bullet removes the tank, while item pickups or the
 * shared level-4 flag replace it with another level's prefab at the same local position and scale.
 */
using UnityEngine;
using System.Collections;

public class EnemyTankType5Level1Control : EnemyTankControl {

	public GameObject enemyType5Level2;
	public GameObject enemyType5Level3;
	public GameObject enemyType5Level4;

	private EnemyModel enemyModel;

	private float timeEnemyMoved;
	private bool enemyMoving;
	private Vector3 oldPositionEnemy;
	private WeaponControl weapon;
	 private Vector3 positionOld;
	private  Vector3 directionMove;
	/// <summary>
	/// While true, Update neither translates nor fires. Obstacle hits set it, and the next Update
	/// clears it after picking a new heading.
	/// </summary>
	private bool kien;
	/// <summary>
	/// Gates head-on reversals: it is cleared on a tank or player hit and set again by
	/// waitCheckTank 0.2 s later, so one contact reverses the tank once.
	/// </summary>
	private bool waitChecktank = true;
	public GameObject parentEnemy;

		//random de quai di chuyen
		private float time = 0;
		/// <summary>
		/// Position when the last new heading was chosen. Update compares against it each second to
		/// detect a tank that has barely moved.
		/// </summary>
		private Vector3 positionBefore;
		private float x;
		private float y;

	/*
	 * Create Enemy object to save attribute data and initaltlize default value
	 * 
	 */
	void createEnemyObject() {
		enemyModel = new EnemyModel ();
		
		enemyModel.Position = transform.position;
		
		enemyModel.TotalBullet = ConstCommon.totalBulletPerFireOfEnemy;
		enemyModel.SpeedMove = ConstCommon.speedEnemy;
		enemyModel.SpeedBullet = ConstCommon.speedBulletOfEnemy;
		enemyModel.TimeEnemyMoved = ConstCommon.timeEnemyMoved;
		enemyModel.SmartEnemy = ConstCommon.smartEnemy;
		enemyModel.FrequencyBullet = ConstCommon.frequencyFireOfEnemy;
		enemyModel.ScoreEnemy = 500;
		enemyModel.VerifiDestroyStone = true;
	}

	// Use this for initialization
	public void Start () {

		//Load sprite enemy here !
		this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[12];
		//create object enemy here !
		createEnemyObject ();
		
		weapon = GetComponent<WeaponControl>();
		
		timeEnemyMoved = 0;
		
		enemyMoving = true;
		
		oldPositionEnemy = transform.position;

		directionMove = Vector3.down;
		changeDirection (directionMove);

		kien = false;

		this.transform.localScale = new Vector3(0.27f,0.27f,0f);

		// Replacements from item pickups are parented here, while the level-4 promotion in Update
		// uses transform.parent instead.
		parentEnemy = GameObject.FindGameObjectWithTag("ContainEnemy");
	}
	
	// Update is called once per frame
	public void Update () {
		if (MapControl.gamePause == false && MapControl.gameOver == false && EnemyControl.enemyPause == false) {


			// Each tank that reaches this point while the shared counter is positive takes one
			// from it, so a counter of 3 promotes three tanks.
			if(EnemyControl.allEnemyGoToLevel4 == true &&  EnemyControl.totalEnemyGoToLevel4 > 0 ){
				EnemyControl.totalEnemyGoToLevel4 --;

				if(enemyType5Level4 != null){
					GameObject gb;
					gb = (GameObject)Instantiate(enemyType5Level4);
					gb.transform.parent = transform.parent;
					gb.transform.localPosition = transform.localPosition;
					gb.transform.localScale = transform.localScale;
					gb.tag = "Enemy"; 
					
					Destroy (this.gameObject);
				}
				
			}

			//random de quai di chuyen
			
			time += Time.deltaTime;
			
			if(time>1){
				time = 0;
				
				if(Vector3.Distance(positionBefore, transform.localPosition) < 0.2){

				// kien is set and cleared within this same frame, so movement still continues in
				// this Update.
				kien = true;	
				RandomMove();	
				changeDirection (directionMove);
				kien = false;
					
				
				}
				
			}
			
				// Pulls a tank that left the field back inside. Because of the else-if chain, only
				// one axis is corrected per frame; for example, x = -2.5 becomes -2.17.
				if(transform.localPosition.x< -2.4f){
					Vector3 temp = transform.localPosition;
					temp.x = -2.17f;
					transform.localPosition = temp;
			}
			else if(transform.localPosition.x > 2.4f){
				Vector3 temp = transform.localPosition;
				temp.x = 2.17f;
				transform.localPosition = temp;
			}
					else if(transform.localPosition.y < -2.5f ){
						Vector3 temp = transform.localPosition;
						temp.y = -2.21f;
						transform.localPosition = temp;
					}
					else if(transform.localPosition.y > 2.5f ){
						Vector3 temp = transform.localPosition;
						temp.y = 2.2f;
						transform.localPosition = temp;
					}
			
			if(EnemyControl.allEnemyDie == true){
				removeEnemy();
			}
			
			if(EnemyControl.enemyPause == false){
				// An obstacle hit cleared enemyMoving. Here a random heading is chosen, kien is
				// released and positionBefore is reset for the stuck check.
				if (enemyMoving == false) {
					RandomMove();
					changeDirection (directionMove);
					kien = false;
					enemyMoving = true;
					positionBefore = transform.localPosition;
				}
			
				if (kien == false) {
					oldPositionEnemy = transform.localPosition;
					// Translate defaults to local space, so the tank always advances along its own
					// up axis at one unit per second, and the heading only matters through
					// changeDirection.
					transform.Translate (Vector3.up * Time.deltaTime);

					if (WeaponControl.canFire == true) {
						StartCoroutine ("Fire");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Ends the 0.2 s lockout begun by a head-on hit, letting the tank move again and accept the
	/// next reversal.
	/// </summary>
	IEnumerator waitCheckTank(){
		yield return new WaitForSeconds(0.2f);
		waitChecktank = true;
		kien = false;
	}
	
	/*
	 * Wait 0.25S ~ display animation create bullet them fire bullet
	 */
	IEnumerator Fire()
	{
		yield return new WaitForSeconds(0.25f);
		// Fires from oldPositionEnemy, the position recorded just before the last step in Update.
		weapon.fireBullet (enemyModel.FrequencyBullet,enemyModel.TotalBullet,oldPositionEnemy,getDirectionGameObject());
	}
	
	/*
	 * Event detect enemy on collision with other object  !
	 * 
	 */
	public void OnCollisionEnter2D(Collision2D coll) {

		//dung va cham vs cac object nao

		if ((coll.transform.gameObject.tag == "construction_boss") || (coll.transform.gameObject.tag == "Player") || (coll.gameObject.tag == "Enemylv_2") || (coll.gameObject.tag == "Enemylv_1") || (coll.gameObject.tag == "Enemylv_3") || (coll.gameObject.tag == "Enemylv_4") || (coll.gameObject.tag == "Enemylv_5") || (coll.transform.gameObject.tag == "startTank")) {
			

			// Reverses the heading and stops movement for 0.2 s. Setting time to 0 restarts the
			// one-second stuck window.
			if(waitChecktank == true){
				directionMove = directionMove * -1;
				changeDirection (directionMove);
				enemyMoving = true;

				kien = true;
				waitChecktank = false;
				StartCoroutine("waitCheckTank");
				time = 0;

			}

			
		} else {
			
			//move brick, stone, bulid base, brick wall, stone wall
			//change move
			if (coll.transform.gameObject.tag == "construction_brick" && kien == false) {
				// Obstacles only stop the tank and flag it for a new random heading on the next
				// Update. Hits while kien is true are ignored.
				enemyMoving = false;
				kien = true;
			} else if (coll.transform.gameObject.tag == "construction_stone" && kien == false) {
				enemyMoving = false;
				kien = true;
			} else if (coll.transform.gameObject.tag == "construction_water" && kien == false) {
				enemyMoving = false;
				kien = true;
			} else if (coll.transform.gameObject.tag == "construction_brick_wall" && kien == false) {
				enemyMoving = false;
				kien = true;
			} else if (coll.transform.gameObject.tag == "construction_stone_wall" && kien == false) {
				enemyMoving = false;
				kien = true;
			} else if(coll.transform.gameObject.tag == "border" && kien == false){
				enemyMoving = false;
				kien = true;
			}else if(coll.transform.gameObject.tag == "startTank" && kien == false){
				enemyMoving = false;
				kien = true;
			}
		} 
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		//dung voi dan player thi quai chet
		if (otherCollider.transform.gameObject.tag == "bulletPlayer") {
			removeEnemy();
			EnemyControl.totalEnemyType1Die++;
		} else if (otherCollider.transform.gameObject.tag == "Item_live") {
			//vat qua => chuyen thanh quai mau xanh
			Destroy(this.gameObject);
			// Destroy takes effect at the end of the frame, so this transform can still be read to
			// place the level-3 replacement.
			GameObject gb;
			gb = (GameObject)Instantiate(enemyType5Level3);
			gb.transform.parent = parentEnemy.transform;
			gb.transform.localPosition = transform.localPosition;
			gb.transform.localScale = transform.localScale;
		}else if (otherCollider.transform.gameObject.tag == "Item_start" || otherCollider.transform.gameObject.tag == "Item_weapon") {
			GameObject gb;
			gb = (GameObject)Instantiate(enemyType5Level4);
			gb.transform.parent = parentEnemy.transform;
			gb.transform.localPosition = transform.localPosition;
			gb.transform.localScale = transform.localScale;
			Destroy(this.gameObject);
		}else{
			enemyCollisionItem(otherCollider);
		}
	}
	
	/*
	 * Random direction for enemy move
	 * */
	private void RandomMove(){
			// Integer Random.Range excludes its upper bound, so each draw is 0 or 1 and each of
			// the four headings has a one-in-four chance.
			int randomRow = Random.Range(0, 2);
		if (randomRow < 0.5) {
			
			x = Random.Range(0,2);
			
			if (x < 0.5) {
				//w

				directionMove = Vector3.left;
				} else {
				//d

				directionMove = Vector3.right;
					
				}
			
		} else {
			
			y = Random.Range(0,2);
			if (y < 0.5 ) {
				//s
				directionMove = Vector3.up;
				} else {
					//x
				directionMove = Vector3.down;

				}
		}
	}
	
}
