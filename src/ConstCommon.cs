/*
 * Holds game-wide settings as constants, plus static fields that act as shared mutable state, such
 * as sound, vibration, score and item flags. Other classes read and write these fields directly.
 * Static values live for the whole process, so they keep their last value until some code resets
 * them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConstCommon{
	public const float tagetScreenWidth = 800f;
	public const float tagetScreenHeight = 480f;
	public const int totalRowOfScreen = 26;
	public const float sizeDefaultOfCamera = 2.4f;
	public const float sizeMap = 13f;
	public const float speedMoveTextGameOver = 1f;
	public const int timeWaitToStartScreenGameOver = 3;
	public static bool sound = true;
	public static List<User> listUser = new List<User>();
	
	//config player
	public const string nameTagPlayer = "Player";
	public const float timeTankStart = 1f;
	public const float timeTankProtection = 10f;
	public const float speedTankLevel1 = 0.35f;
	public const float speedTankLevel2 = 0.35f;
	public const float speedTankLevel3 = 0.3f;
	public const float speedBulletOfTank = 0.35f;
	public const float speedBulletOfTank2 = 0.85f;
	public const float speedBulletOfTank3 = 0.8f;
	public const float frequencyFireOfTank = 0.05f;
	public const int totalBulletPerFireOfTankLevel1 = 1;
	public const int totalBulletPerFireOfTankLevel2 = 2;
	public const int totalBulletPerFireOfTankLevel3 = 2;
	/// <summary>
	/// Of the three tank levels, only level 3 can destroy stone.
	/// </summary>
	public const bool tankLevel1DeystroyStone = false;
	public const bool tankLevel2DeystroyStone = false;
	public const bool tankLevel3DeystroyStone = true;
	public const int totalLevelTank = 3;
	public const int scoreAddition = 100;
	public const int totalLifeTankPlayerMax = 9;
	public const float scaleTankPlayer = 1.7f;
	public static int socrePlayer = 0;
	public static bool hightScore = false;

	//config enemy
	public const string nameTagEnemy = "Enemy";
	public const int totalTypeEnemy = 6;
	public const int totalLevelEnemyEasy = 6;
	public const int totalLevelEnemyHard = 4;
	public const int totalEnemy = 20;
	public const int scorePerEnemy = 100;
	public const int totalBulletPerFireOfEnemy = 1;
	public const float speedEnemy = 0.1f;
	public const float speedBulletOfEnemy = 0.35f;	
	public const float frequencyFireOfEnemy = 4f;
	public const float timeEnemyMoved = 10f;
	
	public const int smartEnemy = 2;
	public const int maxEnemyView = 4;
	public const float scaleEnemy = 1.5f;
	/// <summary>
	/// This array is null until some code assigns it, while listUser above starts as an empty list.
	/// </summary>
	public static Vector3[,] listVectorEnemy;
	
	//type Tank enemy
	public const int type1 = 1;
	public const int type2 = 2;
	public const int type3 = 3;
	public const int type4 = 4;
	public const int type5 = 5;
	
	//level Tank enemy
	public const int level1 = 1;
	public const int level2 = 2;
	public const int level3 = 3;
	public const int level4 = 4;
	
	public const float marginBulletWithTank = 0f;
	public const float timeLifeEffectBullet = 1f;
	public const float timeDieEnemy = 0.7f;
	
	/// <summary>
	/// These are z rotations in degrees for the four facing directions. Unity rotates
	/// counter-clockwise, so 90 turns an upward sprite to face left and 270 turns it to face right.
	/// The bullet code compares these values after truncating the angle to int.
	/// </summary>
	public const float angleUp = 0f;
	public const float angleDown = 180f;
	public const float angleLeft = 90f;
	public const float angleRight = 270f;

	//config Item
	public const string nameTagItem = "Item";
	public const float timeLifeItem = 30f;
	public const float timeWaitViewItem = 0.5f;
	public const float paddingItem = 11f;
	
	//time gameObject able pause
	public const float timeGameObjectPause = 10f;
	/// <summary>
	/// Unlike scoreAddition and scorePerEnemy, scoreItem is a mutable static, so other code can
	/// change it at run time.
	/// </summary>
	public static int scoreItem = 500;
	public static bool first = true;
	public static bool eatBuild = false;
	public static bool vibrate = true;
	public static bool stopByClock = false;
	public static bool destroy = false;
	public static bool slotOne = false;
	public static bool slotThree = false;
	public const float timeShowWall = 30f;
	
	
	/// <summary>
	/// Delay in seconds passed to Destroy for cloned sound sources after Play.
	/// </summary>
	public const float timePlaySound = 0.1f;
}
