/*
 * Drives the current player tank each frame. It keeps the tank on the board, snaps it onto a lane
 * when the control direction turns, moves it by speedTank, and fires through WeaponControlPlayer
 * while fewer bullets are out than the model allows. The static playerModel holds the tank's state
 * and is shared by whichever tank object is current. A hit or a power-up changes level by
 * destroying this object and instantiating another tank prefab with the same parent, position and
 * scale. Coroutines time the shield, the clock blink and the brick marker. removeTank reports a
 * death to PlayerControl through its static flags.
 */
using UnityEngine;
using System.Collections;

public class PlayerTankControl : BaseControl 
{
	// tank player
	public static PlayerModel playerModel = null;
	public GameObject tankLevel1;
	public GameObject tankLevel2;
	public GameObject tankLevel3;
	public GameObject plusScore;
	/// <summary>
	/// Counts shots fired from here; firing stops while this is at playerModel.TotalBullet.
	/// </summary>
	public static int totalBulletPlayerOnMap = 0;
	public GameObject tankProtected;
	GameObject _tankProtected = null;
	public static int totalScore;
	public GameObject effectEnemyDie;
	WeaponControlPlayer weapon;	
	/// <summary>
	/// True from a brick pickup until its marker finishes blinking, about 30 seconds later.
	/// </summary>
	public static bool up = false;
	

	/// <summary>
	/// Raised by countTime and reset by removeTankProtection, which subtracts it from its paused
	/// wait.
	/// </summary>
	int i = 0;
	/// <summary>
	/// Seconds removeTankProtection last waited while the game was paused; 0 means it has not
	/// waited yet.
	/// </summary>
	int time = 0;
	
	/// <summary>
	/// Static; Update sets it back to true once the control direction differs from the one recorded
	/// on hitting a construction.
	/// </summary>
	public static bool canMove = true;
	Vector3 saveDirectionNotMove;

	GameObject parentPlayer = null;
	Vector3 v_player;
	
	/// <summary>
	/// Distance moved per frame: 0.02 normally, 0.012 after entering sand.
	/// </summary>
	public float speedTank;
	/// <summary>
	/// Lane coordinates for each axis, 25 apiece in ascending order; resetPosition snaps the tank
	/// to the nearest one on a turn.
	/// </summary>
	float[] controlPosition;
	float[] controlPositionY;
	public GameObject thanhgach;
	/// <summary>
	/// Last direction turned to; it stays zero until the first turn, which skips snapping.
	/// </summary>
	Vector3 saveRotation;
	public AudioSource soundEatItem;
	#region FUNCTIONS UNITY

	// START
	
	public void Start()
	{
		saveRotation = Vector3.zero;
		controlPosition = new float[]{-2.14f,-1.96f, -1.78f, -1.6f, -1.42f, -1.24f, -1.06f, -0.88f, -0.7f, -0.52f,-0.34f,-0.16f,0.01f, 0.16f, 0.37f,0.54f,0.73f, 0.88f, 1.09f, 1.26f, 1.43f, 1.60f, 1.77f, 1.94f , 2.16f};
		controlPositionY = new float[]{-2.2f, -2.0f, -1.82f, -1.64f, -1.46f, -1.28f, -1.10f, -0.92f, -0.74f,-0.56f,-0.37f,-0.19f, -0.014f, 0.18f, 0.35f, 0.55f,0.72f, 0.89f, 1.10f, 1.27f, 1.46f, 1.64f, 1.82f, 2.01f, 2.19f};
		canMove = true;
		weapon = GetComponent<WeaponControlPlayer>();	
		// playerModel must already exist, because the subclass Start creates it before calling
		// here. The shield state comes from PlayerControl.useProtected, which changeLevelTank sets
		// to false.
		playerModel.PlayerProtected = PlayerControl.useProtected;
		
		PlayerControl.playerPause = false;
		// Looked up before the shield, which is also tagged Player, exists.
		parentPlayer = GameObject.FindGameObjectWithTag("Player");		
		// show protected tank
		if(PlayerControl.useProtected)
		{
			showProtected();
		}
		// Replaces any value set on the prefab; entering sand lowers it to 0.012.
		speedTank = 0.02f;
	}
	//NHẤP NHÁY XE
	IEnumerator nhapnhayTank()
	{			
		// Each pass hides and shows the tank over 0.5 s, so 10 passes blink for 5 s before
		// playerPause is cleared.
		int i = 0;
		while (i < 10) 
		{
			
			while(MapControl.gamePause)
			{
				yield return new WaitForSeconds(0.25f);
				gameObject.renderer.enabled = false;
				yield return new WaitForSeconds(0.25f);
				gameObject.renderer.enabled = true;
				// While the game is paused, the count is taken from PlayerControl's pause timer.
				// With 3.7 s counted, i becomes 6, which leaves 4 passes after the game resumes.
				i = (int)(10 - PlayerControl.timeCheckResumePlayerPause);
			}
			yield return new WaitForSeconds(0.25f);
			gameObject.renderer.enabled = false;
			yield return new WaitForSeconds(0.25f);
			gameObject.renderer.enabled = true;
			i++;
		}	
		PlayerControl.playerPause = false;
	}
	
	public void Update()
	{

		// Pulls the tank back when it passes 2.46 either way: x -2.5 becomes -2.17 and x 2.5
		// becomes 2.17.
		if(-2.46f > transform.localPosition.x)
		{
			Vector3 pos = transform.localPosition;
			pos.x = -2.17f;
			transform.localPosition = pos;
		}else if(2.46f < transform.localPosition.x)
		{
			Vector3 pos = transform.localPosition;
			pos.x = 2.17f;
			transform.localPosition = pos;
		}
		
		// REMOVE TANK BULLET HIT TANK
		if(PlayerControl.tankPlayerDie)
		{
			// The static death flag is checked every frame, so the tank is removed whenever it is
			// set, not only on a bullet hit.
			removeTank();
		}

		
		//UPDATE PROTECTED
		if(_tankProtected != null)
		{
			if(playerModel.PlayerProtected )
			{
				// The shield is a sibling rather than a child, so its position is copied here
				// every frame.
				_tankProtected.transform.localPosition = transform.localPosition;
			}
		}
		//END

		if(BtnControl.verificationControl == true &&
		   PlayerControl.playerPause == false && 
		   MapControl.gamePause == false && 
			 BtnControl.directionControl != playerModel.DirectionMove)
		{

			// The first turn only rotates the tank. Each later turn to a new direction first snaps
			// the coordinate across that direction onto the nearest lane.
			if(saveRotation == Vector3.zero)
			{
				changeDirectionTank(BtnControl.directionControl);
				saveRotation = BtnControl.directionControl;
			}
			else if(saveRotation != BtnControl.directionControl)
			{
				resetPosition();
				changeDirectionTank(BtnControl.directionControl);
				saveRotation = BtnControl.directionControl;
			}
		}

		// PAUSE TANK
		if(ConstCommon.stopByClock)
		{
			// Clearing the flag in the same frame means each clock event starts the blink once.
			StartCoroutine("nhapnhayTank");
			ConstCommon.stopByClock = false;
		}
		if(weapon != null)
		{
			// The counter only rises when fireBullet reports a shot, so a shot that is not made
			// uses no slot.
			if(BtnControl.verificationFire == true &&  totalBulletPlayerOnMap < playerModel.TotalBullet)
			{
				if(weapon.fireBullet(playerModel.FrequencyBullet, playerModel.TotalBullet,transform.localPosition, BtnControl.directionControl))
				{
					totalBulletPlayerOnMap++;
				}
			}
		}
		if(saveDirectionNotMove != BtnControl.directionControl)
		{
			canMove = true;
		}
		// control tank move
		if(BtnControl.verificationControl == true  && canMove == true && PlayerControl.playerPause == false)
		{	
			Debug.Log(ControlCanmovePlayer.listDirection.Count);
			// The tank moves only while ControlCanmovePlayer.listDirection is empty.
			if(ControlCanmovePlayer.listDirection.Count <= 0)
			{
				v_player = transform.localPosition;
				
				// One axis changes by speedTank per frame; at 0.02 and 60 frames a second, the
				// tank covers 1.2 units a second.
				if(BtnControl.directionControl == Vector3.up)
				{								 
					v_player.y += speedTank;			
				}
				
				if(BtnControl.directionControl == Vector3.right)
				{
					v_player.x += speedTank;					
				}
				
				if(BtnControl.directionControl == Vector3.left)
				{
					v_player.x -= speedTank;		
				}
				
				if(BtnControl.directionControl == Vector3.down)
				{ 
					v_player.y -= speedTank;
					
				}				
				transform.localPosition  = v_player;
				saveDirectionNotMove = Vector3.zero;
			}
		}
	}
	
	// REMOVE TANK
	void removeTank()
	{
		// VIBRATE
		if(ConstCommon.vibrate)
		{
			Handheld.Vibrate();
		}
		
		// REMOVE TANK
		Destroy(this.gameObject);
		if(_tankProtected != null)
		{
			Destroy(_tankProtected);
		}
		
		//VIEW EFFFECT BO MAN
		GameObject gameObject = (GameObject)Instantiate(effectEnemyDie);
		gameObject.transform.parent = parentPlayer.transform;
		gameObject.transform.localPosition = transform.localPosition;
		gameObject.transform.localScale = new Vector2(1,1);
		// Together these flags make PlayerControl.Update spawn the next tank or end the game.
		PlayerControl.tankPlayerShow = false;
		PlayerControl.tankPlayerDie = true;
	    // END
	}
	// END
	
	void resetPosition()
	{
		// Snapping only applies strictly inside the outer columns, so lower and higher are both
		// non-empty.
		if(System.Math.Round(transform.localPosition.x*100)/100 < 2.14f)
		{
			if(transform.localPosition.x > -2.14f)
			{
				if(BtnControl.directionControl == Vector3.up || BtnControl.directionControl == Vector3.down)
				{
					float[] lower = new float[25];
					int totalLower = 0;
					
					float[] higher = new float[25];
					int totalHigher = 0;
					
					bool onLine = false;
					
					// This uses exact float equality, so only a position that already equals a
					// lane value skips snapping.
					for(int j = 0; j < controlPosition.Length; j++)
					{
						if(controlPosition[j] == transform.localPosition.x)
						{
							onLine = true;
						}
					}

					if(!onLine)
					{
						for(int i = 0; i < controlPosition.Length; i++)
						{
							if(controlPosition[i] < transform.localPosition.x)
							{
								lower[totalLower] = controlPosition[i];
								totalLower++;
							}
							if(controlPosition[i] > transform.localPosition.x)
							{
								higher[totalHigher] = controlPosition[i];
								totalHigher++;
							}
						}
						// The arrays are ascending, so the last lower and the first higher are the
						// nearest lanes on each side. At x -1.0 they are -1.06 and -0.88, the
						// middle is -0.97, and the tank snaps to -1.06.
						float middle = (lower[totalLower-1]  + higher[0] )/ 2;
						if(transform.localPosition.x > middle )
						{
							Vector3 pos = transform.localPosition;
							pos.x = higher[0];
							transform.localPosition = pos;
						}
						else
						{
							Vector3 pos = transform.localPosition;
							pos.x = lower[totalLower-1];
							transform.localPosition = pos;
						}
					}
				}
			}
		}
		
		
		
		
		
		
		// Same snapping on the y lanes, applied on a turn to the left or right.
		if(System.Math.Round(transform.localPosition.y*100)/100 > -2.19f)
		{
			if(transform.localPosition.y < 2.19f)
			{
				if(BtnControl.directionControl == Vector3.left || BtnControl.directionControl == Vector3.right)
				{
					float[] lower = new float[25];
					int totalLower = 0;
					
					float[] higher = new float[25];
					int totalHigher = 0;

					bool onLine = false;
					
					for(int j = 0; j < controlPositionY.Length; j++)
					{
						if(controlPositionY[j] == transform.localPosition.y)
						{
							onLine = true;
						}
					}

					if(!onLine)
					{
						for(int i = 0; i < controlPositionY.Length; i++)
						{
							if(controlPositionY[i] < transform.localPosition.y)
							{
								lower[totalLower] = controlPositionY[i];
								totalLower++;
							}
							if(controlPositionY[i] > transform.localPosition.y)
							{
								higher[totalHigher] = controlPositionY[i];
								totalHigher++;
							}
						}
						// At y 0.5 the neighbours are 0.35 and 0.55, the middle is 0.45, and the
						// tank snaps to 0.55.
						float middle = (lower[totalLower-1]  + higher[0] )/ 2;
						if(transform.localPosition.y > middle )
						{
							Vector3 pos = transform.localPosition;
							pos.y = higher[0];
							transform.localPosition = pos;
						}
						else
						{
							Vector3 pos = transform.localPosition;
							pos.y = lower[totalLower-1];
							transform.localPosition = pos;
						}
					}
				}
			}
		}
	}
	
	public void showProtected()
	{
		_tankProtected = tankProtected;
		_tankProtected = (GameObject)Instantiate(_tankProtected);
		// The shield goes under the tank's parent and is tagged Player; Update keeps it on the
		// tank.
		_tankProtected.transform.parent = transform.parent;
		_tankProtected.transform.localPosition = transform.localPosition;
		_tankProtected.transform.localScale = new Vector3(1.5f,1.3f,0);
		_tankProtected.tag = "Player";
		playerModel.PlayerProtected = true;
		// The coroutines are started by name so that collisionItem and removeTankProtection can
		// stop them.
		StartCoroutine("countTime");
		StartCoroutine("removeTankProtection");

	}
	
		
	
	IEnumerator countTime()
	{
		// Runs once: after one second it adds 1 to i.
		yield return new WaitForSeconds(1f);
		i++;
	}
	
	
	private IEnumerator removeTankProtection()
	{
		yield return new WaitForSeconds(ConstCommon.timeTankProtection);

		// If the game is paused when the shield would expire, it waits again. With i at 1, the
		// first wait is 9 s; later waits use time minus i, and i was reset to 0.
		while (MapControl.gamePause)
		{		
			if(time == 0)
			{
				time = 10 - i;
				yield return new WaitForSeconds(time);
				i = 0;
			}
			else
			{
				time  = time-i;
				yield return new WaitForSeconds(time);				
				i = 0;
			}
		}
		playerModel.PlayerProtected = false;
		if(_tankProtected != null)
		{
			Destroy(_tankProtected);						
		}
		StopCoroutine("countTime");

	}
	
	void collistionConstruction(Collision2D otherCollider)
	{
		if(otherCollider.gameObject.tag == "construction_stone" ||
		   otherCollider.gameObject.tag == "construction_brick" ||
			 otherCollider.gameObject.tag == "construction_water" ||
			 otherCollider.gameObject.tag == "construction_boss" ||
			 otherCollider.gameObject.tag == "construction_brick_wall" ||
			 otherCollider.gameObject.tag == "construction_stone_wall" )
		{
			// Records the blocked direction; Update sets canMove true again once the control
			// direction differs from it.
			saveDirectionNotMove = BtnControl.directionControl;
			return;
		}
	}
	
	// add to score if take point 
	void addScore()
	{
		totalScore += ConstCommon.scoreAddition;
		GameObject gameObject = Instantiate(plusScore) as GameObject;
		// Parented under the Player-tagged object found in Start and placed 0.25 above the tank.
		gameObject.transform.parent = parentPlayer.transform;
		gameObject.transform.localScale = new Vector3(0.3f,0.3f,1);
		Vector3 pos = transform.localPosition;
		pos.y += 0.25f;
		gameObject.transform.localPosition = pos;
	}
	
	// COLLISION ITEM
	
	void collisionItem(Collider2D otherCollider)
	{
		if(otherCollider.gameObject.tag == "ItemProtected")
		{
			addScore();
			Destroy(_tankProtected);
			if(playerModel.PlayerProtected)
			{
				// Stops the running timers so the old removeTankProtection cannot remove the new
				// shield; showProtected starts fresh ones.
				StopCoroutine("countTime");
				StopCoroutine("removeTankProtection");
			}
			showProtected();
			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);			
			
		}
		
		if(otherCollider.gameObject.tag == "ItemBomp")
		{
			addScore();
			EnemyControl.allEnemyDie = true;
			
			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);					
			
		}
		
		if(otherCollider.gameObject.tag == "Item_clock")
		{
			addScore();

			EnemyControl.enemyPause = true;
			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);								
		}
		
		if(otherCollider.gameObject.tag == "Item_Build")
		{	
			StartCoroutine("nhapnhay");
			addScore();
			// Sets the first wall flag whose wall is not showing; when both are showing, the
			// pickup only adds score and the marker.
			if(!MapControl.wallStoneShow)
			{
				MapControl.wallStone = true;									
			}
			else if(!MapControl.wallStone2Show)
			{
				MapControl.wallStone2 = true;											  
			}

			

			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);								
		}
		
		if(otherCollider.gameObject.tag == "Item_start")
		{
			addScore();
			// Level 1 goes to 2 and level 2 goes to 3; a level-3 tank only gains the score.
			switch(playerModel.LevelTank)
			{
				case 1: changeLevelTank(2);break;
				case 2: changeLevelTank(3);break;
			}

			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);								
		}
		
		if(otherCollider.gameObject.tag == "Item_live")
		{
			addScore();
			// Lives rise by one up to ConstCommon.totalLifeTankPlayerMax; at the cap the item only
			// adds score.
			if(PlayerControl.totalTankPlayer < ConstCommon.totalLifeTankPlayerMax)
			{
				PlayerControl.totalTankPlayer ++;
			}
			
			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);								
		}
		
		if(otherCollider.gameObject.tag == "Item_weapon")
		{
			addScore();
			// Jumps straight to level 3 from level 1 or 2.
			if(playerModel.LevelTank == 1 || playerModel.LevelTank == 2)
			{
				changeLevelTank(3);
			}

			if(EnemyTankControl.displayItem)
			{
				EnemyTankControl.displayItem = false;
			}
			Destroy(otherCollider.gameObject);								
		}	
		
	}

	private void CollisionItem()
	{
		// Plays a copy of the pickup sound and destroys that copy after ConstCommon.timePlaySound
		// seconds.
		if(BtnControl.soundOn == true)
		{
			AudioSource sound = (AudioSource)Instantiate(soundEatItem);
			sound.Play();
			Destroy(sound.gameObject,ConstCommon.timePlaySound);
		}
		// VIBRATE
		if(ConstCommon.vibrate)
		{
			Handheld.Vibrate();
		}
		EnemyTankControl.displayItem = false;
	}
	// END
	#endregion
	// COLLISION TANK =============
	void OnCollisionEnter2D(Collision2D otherCollider)
	{	
		// COLLISION CONSTRUCTION 
		collistionConstruction(otherCollider);
	}
		
	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		
		//	COLLISION BULLET
		if(otherCollider.gameObject.tag == "bulletEnemy")
		{
			//CHANGE LEVEL TANK WHEN PROTECTION FALSE
			if(!playerModel.PlayerProtected)
			{
				// A hit on an unshielded tank drops it one level; at level 1 it destroys the tank.
				if(playerModel.LevelTank == 3)
				{
					changeLevelTank(2);
				}
				else if(playerModel.LevelTank == 2)
				{
					changeLevelTank(1);
				}
				else
				{
					removeTank();
				}
			}
			// Returns so an enemy bullet is never treated as an item or as terrain.
			return;
		}
		
		// COLLISION ITEM
		collisionItem(otherCollider);
		
		// tocdo
		
		if(otherCollider.gameObject.tag == "construction_sand")
		{
			// Sand lowers the speed to 0.012, 60% of normal; entering a blank tile restores 0.02.
			speedTank = 0.012f;
		}
		if(otherCollider.gameObject.tag == "construction_blank")
		{
			speedTank = 0.02f;
		}
	}
	
	void changeLevelTank(int levelTank)
	{
		// Each case replaces this tank. It drops any shield, destroys this object, and sets
		// useProtected false so the new tank's Start shows no shield. Destruction is deferred to
		// the end of the frame, so transform still gives the position and scale to copy.
		switch(levelTank)
		{
			case 3:
			
				if(playerModel.PlayerProtected)
				{
					playerModel.PlayerProtected = false;
					if(_tankProtected != null)
					{
						Destroy(_tankProtected);						
					}
					
				}
				
				Destroy(gameObject);
				PlayerControl.useProtected = false;
				GameObject newTankLevel3 = (GameObject)Instantiate(tankLevel3);
				newTankLevel3.transform.parent = transform.parent;
				newTankLevel3.transform.localPosition = transform.localPosition;
				newTankLevel3.transform.localScale = transform.localScale;
				break;
				
			case 2:
				if(playerModel.PlayerProtected)
				{
					playerModel.PlayerProtected = false;
					if(_tankProtected != null)
					{
						Destroy(_tankProtected);						
					}
				}
				
				Destroy(gameObject);
				PlayerControl.useProtected = false;
				GameObject newTankLevel2 = (GameObject)Instantiate(tankLevel2);
				newTankLevel2.transform.parent = transform.parent;
				newTankLevel2.transform.localPosition = transform.localPosition;
				newTankLevel2.transform.localScale = transform.localScale;
				break;
			case 1: 
				if(playerModel.PlayerProtected)
				{
					playerModel.PlayerProtected = false;
					if(_tankProtected != null)
					{
						Destroy(_tankProtected);						
					}
				}
				
				Destroy(gameObject);
				PlayerControl.useProtected = false;
				GameObject newTankLevel1 = (GameObject)Instantiate(tankLevel1);
				newTankLevel1.transform.parent = transform.parent;
				newTankLevel1.transform.localPosition = transform.localPosition;
				newTankLevel1.transform.localScale = transform.localScale;
				break;
		}
	}
	
	private   IEnumerator nhapnhay()
	{
		up = true;
		// Waits 20 s, then shows the marker on even steps over 20 half-second steps, 10 s in all,
		// so up stays true for about 30 s.
		yield return new WaitForSeconds(20);
		// Each pickup blinks its own marker.
		GameObject const_gach = (GameObject)Instantiate(thanhgach);
		const_gach.transform.parent = parentPlayer.transform;
		const_gach.transform.localPosition = new Vector3(-0.01f,-2.1f , 0);
		const_gach.transform.localScale = new Vector2 (0.7f,0.7f);
		
		int i = 0;
		while (i < 20) 
		{
							
			if (i % 2 == 0)
			{
				const_gach.renderer.enabled = true;
			}
			else 
			{
				const_gach.renderer.enabled = false;
			}			
			
			yield return new WaitForSeconds(0.50f);		
			i++;
		}	
		Destroy(const_gach);	
		up = false;

	}
	
	void changeDirectionTank(Vector3 direction)
	{
		
		// Skips the rotation when the model already faces that way.
		if(direction != playerModel.DirectionMove)
		{
		
			playerModel.DirectionMove = direction;
			changeDirectionObjectGame(gameObject,direction);
		}
	}
}
