/*
 * Runs the player's lives. Start scales the container to the screen, resets the shared score and
 * bullet counts, lists the three tank prefabs by level and spawns the first tank. Each spawn
 * spends one life, shows tankStart for ConstCommon.timeTankStart seconds and then replaces it with
 * the tank prefab for levelTankPlayer. PlayerTankControl reports a death through tankPlayerDie and
 * tankPlayerShow, and Update answers with the next spawn or with game over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class PlayerControl : BaseControl {

	public GameObject tankStart;	
	public GameObject tankLevel1;	
	public GameObject tankLevel2;	
	public GameObject tankLevel3;	
	GameObject _tankStart = null;
	GameObject _tankPlayer = null;
	public static List<GameObject> arrayTank;
	public static List<GameObject> arrayTankView;
	public static bool playerPause;
	public static bool tankPlayerShow = true;
	public static bool tankPlayerDie;
	public static int totalTankPlayer;
	public static int levelTankPlayer;
	public static float size;
	public static bool useProtected = true;
	GameObject tankGameObject = null;
	Vector3 positionTank = new Vector3(-0.7f,-2.2f,0);
	Vector3 scaleTank ;
	public static float timeCheckResumePlayerPause = 0;
	Vector2 scale2;											
	void Start()
	{
		scale2 = new Vector2(Screen.width/ConstCommon.tagetScreenWidth,Screen.height/ConstCommon.tagetScreenHeight);	
		transform.localPosition = Vector3.zero;
		transform.localScale = scale2;
		
		// With 3 here, the first spawn leaves 2, the third spawn leaves 0, and the call after that
		// sets MapControl.gameOver.
		totalTankPlayer =  3;
		// Score and bullets count from the level's start, across the tanks that replace each other.
		PlayerTankControl.totalScore = 0;
		PlayerTankControl.totalBulletPlayerOnMap = 0;
		arrayTank = new List<GameObject>();
		arrayTankView = new List<GameObject>();
		levelTankPlayer = 1;
		createListTankPlayer();
		ViewTank();
	}
	
	void Update()
	{
		// removeTank sets both flags; ViewTank clears tankPlayerDie when it spawns, so each death
		// leads to a single spawn.
		if(tankPlayerDie && tankPlayerShow == false)
		{
			ViewTank();
		}
		
			//	PAUSE PLAYER
		if(playerPause)
		{
			
			if(!MapControl.gamePause)
			{
				// The pause timer only advances while the game itself is unpaused, so time spent
				// on the pause screen does not count.
				timeCheckResumePlayerPause += Time.deltaTime;
			}
			if(timeCheckResumePlayerPause >= ConstCommon.timeGameObjectPause)
			{
				timeCheckResumePlayerPause = 0;
				playerPause = false;		
			}
		}
	}
	void createListTankPlayer()
	{
		for(int i = 0;i < 3 ;i++)
		{
			switch(i+1)
			{
			case 1: tankGameObject = tankLevel1;break;
			case 2: tankGameObject = tankLevel2;break;
			case 3: tankGameObject = tankLevel3;break;
			}
			// Index 0 holds the level-1 prefab, so showTankPlayer reads arrayTank[levelTankPlayer
			// - 1].
			arrayTank.Add(tankGameObject);
		}		
	}
	
	void ViewTank()
	{
		
		if(totalTankPlayer > 0)
		{	
			totalTankPlayer--;

			tankPlayerDie = false;
			_tankStart = tankStart;
			scaleTank = new Vector3(1,1,0);
			// VIEW TANK START
			_tankStart = (GameObject)Instantiate(_tankStart);
			_tankStart.transform.parent = transform;		
			_tankStart.transform.localPosition = positionTank;
			_tankStart.transform.localScale = scaleTank;	
			
			//DELAY 1 S
			StartCoroutine("showTankPlayer");
		}
		else
		{
			MapControl.gameOver = true;			
		}
		
	}
	
	IEnumerator showTankPlayer()
	{
		yield return new WaitForSeconds(ConstCommon.timeTankStart);
	
		//HIDE TANK START
		Destroy(_tankStart);
		
		//SHOW TANK PLAYER
		useProtected = true;
		// useProtected was set just above, before this copy's Start runs, so the new tank begins
		// with a shield.
		_tankPlayer = arrayTank[levelTankPlayer - 1];
		_tankPlayer = (GameObject)Instantiate(_tankPlayer);
		_tankPlayer.transform.parent = transform;
		_tankPlayer.transform.localPosition = positionTank;
		_tankPlayer.transform.localScale = new Vector3(.36f,.32f,0);
		// Resets the control direction to up, the starting direction set in the level-1 tank's
		// model.
		BtnControl.directionControl = Vector3.up;
	} 
}
