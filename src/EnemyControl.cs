/*
 * Runs the enemy side of a level: it builds a random queue of 36 enemy prefabs, spawns them one at
 * a time at top-row spawn points, and declares the level won once both the queue and the on-screen
 * list are empty. Awake resets the static lists and counters and fills
 * ConstCommon.listVectorEnemy, a 13x13 grid of local positions; Start then builds the queue. Each
 * spawn sets verifiLoadingEnemyStart, shows the tankStart marker for one second, then instantiates
 * the queue's front, so only one spawn is pending at a time. The static pause and level-4 flags
 * are cleared here once their condition ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class EnemyControl : BaseControl
{
	/// <summary>
	/// Marker prefab shown for one second at the spawn point before the enemy itself appears.
	/// </summary>
	public GameObject tankStart;
	/// <summary>
	/// In createListEnemy the local level picks the Type number of these prefabs and the local
	/// random picks the Level number.
	/// </summary>
	public GameObject enemyType1Level1;
	public GameObject enemyType1Level2;
	public GameObject enemyType1Level3;
	public GameObject enemyType1Level4;
	public GameObject enemyType2Level1;
	public GameObject enemyType2Level2;
	public GameObject	enemyType2Level3;
	public GameObject	enemyType2Level4;
	public GameObject enemyType3Level1;
	public GameObject enemyType3Level2;
	public GameObject	enemyType3Level3;
	public GameObject	enemyType3Level4;
	public GameObject enemyType4Level1;
	public GameObject enemyType4Level2;
	public GameObject	enemyType4Level3;
	public GameObject	enemyType4Level4;
	public GameObject	enemyType5Level1;
	public GameObject	enemyType5Level2;
	public GameObject	enemyType5Level3;
	public GameObject	enemyType5Level4;
	/// <summary>
	/// Queue of prefabs not yet spawned; index 0 is spawned next.
	/// </summary>
	public static List<GameObject> arrayEnemy = null;
	/// <summary>
	/// Instances spawned and still counted as on screen; its Count picks the spawn slot and is
	/// capped by ConstCommon.maxEnemyView.
	/// </summary>
	public static List<GameObject> arrayEnemyView;
	public static bool enemyPause;
	public static bool allEnemyDie;
	public static bool allEnemyGoToLevel4;
	public static int totalEnemyGoToLevel4;
	/// <summary>
	/// Pause time accumulated so far; only grows while MapControl.gamePause is false.
	/// </summary>
	private float timeCheckResumeEnemyPause;
	private GameObject enemyStart;
	/// <summary>
	/// True from the moment a spawn starts until its instance exists; it blocks a second spawn
	/// meanwhile.
	/// </summary>
	private bool verifiLoadingEnemyStart;
	/// <summary>
	/// Spawn slot shared by Update, the marker and the spawned enemy.
	/// </summary>
	private Vector3 positionEnemy;
	private GameObject enemyObject;

	public static int totalEnemyType1Die;
	public static int totalEnemyType2Die;
	public static int totalEnemyType3Die;
	public static int totalEnemyType4Die;
	public static bool winLevel;
	private Vector2 scale2;
	public static List<GameObject> listPositionCanShow_1;
	public static List<GameObject> listPositionCanShow_2;
	public static List<GameObject> listPositionCanShow_3;
	/// <summary>
	/// Queue numbers (1-based, build order) of tanks of Types 1 to 4, used to find which
	/// InfoLifeEnemyControl list to trim when a tank spawns.
	/// </summary>
	private List<int> countTankLevel1;
	private List<int> countTankLevel2;
	private List<int> countTankLevel3;
	private List<int> countTankLevel4;

	/// <summary>
	/// Tanks still in the queue.
	/// </summary>
	private int totalTank;
	/// <summary>
	/// Tanks built so far; 36 once Start has run.
	/// </summary>
	private int countTank;

	/// <summary>
	/// One-shot guard so the win handling in Update runs only once.
	/// </summary>
	private bool win = true;
	/// <summary>
	/// X positions of the 13 grid columns, from left (-2.13) to right (2.16).
	/// </summary>
	private float[] columnVector = new float[] { -2.13f, -1.77f, -1.41f, -1.05f, -0.69f, -0.34f, 0.01f, 0.38f, 0.73f, 1.09f, 1.45f, 1.8f, 2.16f };
	/// <summary>
	/// Y positions of the 13 grid rows; row 0 (2.2) is the spawn row.
	/// </summary>
	private float[] rowVector = new float[] { 2.2f, 1.83f, 1.46f, 1.09f, 0.73f, 0f, 0.36f, -0.38f, -0.75f, -1.7f, -1.48f, -1.83f, -2.21f };
	void Awake(){
		listPositionCanShow_1 = new List<GameObject> ();
		listPositionCanShow_2 = new List<GameObject> ();
		listPositionCanShow_3 = new List<GameObject> ();
		countTankLevel1 = new List<int> ();
		countTankLevel2 = new List<int> ();
		countTankLevel3 = new List<int> ();
		countTankLevel4 = new List<int> ();

		// Indexed [row, column]; for example [0, 6] is (0.01, 2.2, 0), the top-middle spawn point.
		ConstCommon.listVectorEnemy = new Vector3[13, 13];
		for (int i = 0; i < rowVector.Length; i++) {
			for (int j = 0; j < columnVector.Length; j++) {
				ConstCommon.listVectorEnemy[i, j] = new Vector3(columnVector[j], rowVector[i], 0f);
			}
		}

		// Scales this container so child local positions, given for the target screen size,
		// stretch to the actual screen.
		scale2 = new Vector2( Screen.width / ConstCommon.tagetScreenWidth, Screen.height / ConstCommon.tagetScreenHeight);
		this.transform.localPosition = Vector3.zero;
		this.transform.localScale = scale2;
		totalEnemyType1Die = 0;
		totalEnemyType2Die = 0;
		totalEnemyType3Die = 0;
		totalEnemyType4Die = 0;
		winLevel = false;
		// Static lists outlive a scene load, so they are rebuilt for each level here.
		arrayEnemy = new List<GameObject>();
		arrayEnemyView = new List<GameObject>();
		// Cleared so EnemyTankControl.randomItem does not keep forcing the life item from an
		// earlier level.
		ConstCommon.eatBuild = false;
	}

	void Start(){
		countTank = 0;
		createListEnemy ();
		// totalTank starts at the queue length and counts down as tanks spawn; the front tank's
		// countTank number is countTank - totalTank + 1.
		totalTank = arrayEnemy.Count;
	}
	void Update () {
		// The timer advances only while the game is unpaused, so a game pause lengthens the enemy
		// pause.
		if (enemyPause) {
			if(!MapControl.gamePause){
				timeCheckResumeEnemyPause += Time.deltaTime;
			}
			if(timeCheckResumeEnemyPause >= ConstCommon.timeGameObjectPause){
				timeCheckResumeEnemyPause = 0;
				enemyPause = false;
			}
		}

		// Waits until no object carries any of the five Enemylv tags, then empties the view list;
		// the else-if chain blocks spawning until then.
		if (allEnemyDie) {
			GameObject e1 = GameObject.FindGameObjectWithTag("Enemylv_1");
			GameObject e2 = GameObject.FindGameObjectWithTag("Enemylv_2");
			GameObject e3 = GameObject.FindGameObjectWithTag("Enemylv_3");
			GameObject e4 = GameObject.FindGameObjectWithTag("Enemylv_4");
			GameObject e5 = GameObject.FindGameObjectWithTag("Enemylv_5");
			if(e1 == null && e2 == null && e3 == null && e4 == null && e5 == null){
				arrayEnemyView.Clear();
				allEnemyDie = false;
			}
		}
		else if (allEnemyGoToLevel4)
		{
			if(totalEnemyGoToLevel4 == 0){
				allEnemyGoToLevel4 = false;
			}
		}
		else if(arrayEnemyView != null && arrayEnemyView.Count < ConstCommon.maxEnemyView && !verifiLoadingEnemyStart && !MapControl.gamePause){
			switch(arrayEnemyView.Count){
			case 0:
				positionEnemy = ConstCommon.listVectorEnemy[0, 0];
				break;
			case 1:
				positionEnemy = ConstCommon.listVectorEnemy[0, 6];
				break;
			case 2:
				positionEnemy = ConstCommon.listVectorEnemy[0, 12];
				break;
			case 3:
				int r = Random.Range(0, 3);
				switch(r){
				case 0:
					positionEnemy = ConstCommon.listVectorEnemy[0, 0];
					break;
				case 1:
					positionEnemy = ConstCommon.listVectorEnemy[0, 6];
					break;
				case 2:
					positionEnemy = ConstCommon.listVectorEnemy[0, 12];
					break;
				}
				break;
			}
			// Set before ViewEnemy so later frames do not start another marker; with an empty
			// queue it stays true and no further spawn is tried.
			verifiLoadingEnemyStart = true;

			ViewEnemy();
		}

		// Nothing is queued and nothing is on screen, so the level is won.
		if(arrayEnemyView.Count == 0 && arrayEnemy.Count == 0 && win){
			enemyPause = false;
			GameOverScreenControl.nextLevel = true;
			// A won level opens the next one; Stage stays at most 72, and replaying an earlier
			// level keeps it.
			int stage = SelectLevelScreenControl.level < 72 ? SelectLevelScreenControl.level + 1 : 72;
			if(stage > PlayerPrefs.GetInt("Stage")){
				PlayerPrefs.SetInt("Stage", stage);
			}
			winLevel = true;
			// Started by name, so the string must match the coroutine's method name.
			StartCoroutine("nextLevel");
			win = false;
		}
	}

	IEnumerator nextLevel(){
		// WaitForSeconds uses scaled time, so the delay stretches if Time.timeScale is lowered.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("GameOverScreen");
	}

	/// <summary>
	/// Builds 36 entries (6x6 loops whose indices are otherwise unused); the allowed types and
	/// variants depend on SelectLevelScreenControl.level. Random.Range with ints excludes the upper
	/// bound.
	/// </summary>
	void createListEnemy(){
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 6; j++) {
				int level = 0;
				int random = 0;
				if(SelectLevelScreenControl.level >= 1 && SelectLevelScreenControl.level <= 20){
					// For levels 1 to 20, a is 1 to 5: Types 1 and 2 each have a 2 in 5 chance and
					// Type 3 has 1 in 5; Types 4 and 5 never occur.
					int a = Random.Range(1, 6);
					if(a == 1 || a == 4){
						level = 1;
					}
					if(a == 2 || a == 5){
						level = 2;
					}
					if(a == 3){
						level = 3;
					}
					// Variant 1 has a 3 in 5 chance; otherwise it is 4 while the queue holds 5-8,
					// 14-18 or 25-30 entries, else 3. For example, the 10th entry (Count 9) with r
					// = 3 gets variant 3.
					int r = Random.Range(1, 6);
					if(r == 1 || r == 2 || r == 4){
						random = 1;
					} else {
						if((arrayEnemy.Count >= 5 && arrayEnemy.Count <= 8) ||
						   (arrayEnemy.Count >= 14 && arrayEnemy.Count <= 18) || 
						   (arrayEnemy.Count >= 25 && arrayEnemy.Count <= 30)){
							random = 4;
						} else {
							random = 3;
						}
					}
				} else if(SelectLevelScreenControl.level >= 21 && SelectLevelScreenControl.level <= 50){
					// For levels 21 to 50, the type is uniform over 1 to 5; r = 1 or 3 gives
					// variant 1, otherwise 4 at Count 5-8, 15-18 or 27-29, else 3.
					level = Random.Range(1, 6);
					int r = Random.Range (1, 5);
					if(r == 1 || r == 3) {
						random = 1;
					} else {
						random = r;
						if((arrayEnemy.Count >= 5 && arrayEnemy.Count <= 8) ||
						   (arrayEnemy.Count >= 15 && arrayEnemy.Count <= 18) || 
						   (arrayEnemy.Count >= 27 && arrayEnemy.Count < 30)){
							random = 4;
						} else {
							random = 3;
						}
					}
				} else {
					// For any other level the type is uniform over 1 to 5, and the variant ends up
					// as 4 at Count 6-7, 11-12, 16-17 or 22-23, else 3.
					level = Random.Range(1, 6);
					random = Random.Range (1, 4);
					if((arrayEnemy.Count > 5 && arrayEnemy.Count < 8) ||
					   (arrayEnemy.Count > 15 && arrayEnemy.Count < 18) || 
					   (arrayEnemy.Count > 27 && arrayEnemy.Count < 28) ||
					   (arrayEnemy.Count > 10 && arrayEnemy.Count < 13) || 
					   (arrayEnemy.Count > 21 && arrayEnemy.Count < 24)) {
						random = 4;
					} else {
						random = 3;
					}
				}
				// Each entry gets the next number in countTank; Types 1 to 4 record it and add one
				// entry to the matching InfoLifeEnemyControl list.
				switch(level){
				case 1:
					countTank++;
					countTankLevel1.Add(countTank);
					switch(random){
					case 1:
						enemyObject = enemyType1Level1;
						InfoLifeEnemyControl.listTankLevel1.Add(enemyObject);
						break;
					case 2:
						InfoLifeEnemyControl.listTankLevel1.Add(enemyObject);
						enemyObject = enemyType1Level2;
						break;
					case 3:
						InfoLifeEnemyControl.listTankLevel1.Add(enemyObject);
						enemyObject = enemyType1Level3;
						break;
					case 4:
						InfoLifeEnemyControl.listTankLevel1.Add(enemyObject);
						enemyObject = enemyType1Level4;
						break;
					}
					break;
				case 2:
					countTank++;
					countTankLevel2.Add(countTank);
					switch(random){
					case 1:
						InfoLifeEnemyControl.listTankLevel2.Add(enemyObject);
						enemyObject = enemyType2Level1;
						break;
					case 2:
						InfoLifeEnemyControl.listTankLevel2.Add(enemyObject);
						enemyObject = enemyType2Level2;
						break;
					case 3:
						InfoLifeEnemyControl.listTankLevel2.Add(enemyObject);
						enemyObject = enemyType2Level3;
						break;
					case 4:
						InfoLifeEnemyControl.listTankLevel2.Add(enemyObject);
						enemyObject = enemyType2Level4;
						break;
					}
					break;
				case 3:
					countTank++;
					countTankLevel3.Add(countTank);
					switch(random){
					case 1:
						InfoLifeEnemyControl.listTankLevel3.Add(enemyObject);
						enemyObject = enemyType3Level1;
						break;
					case 2:
						InfoLifeEnemyControl.listTankLevel3.Add(enemyObject);
						enemyObject = enemyType3Level2;
						break;
					case 3:
						InfoLifeEnemyControl.listTankLevel3.Add(enemyObject);
						enemyObject = enemyType3Level3;
						break;
					case 4:
						InfoLifeEnemyControl.listTankLevel3.Add(enemyObject);
						enemyObject = enemyType3Level4;
						break;
					}
					break;
				case 4:
					countTank++;
					countTankLevel4.Add(countTank);
					switch(random){
					case 1:
						InfoLifeEnemyControl.listTankLevel4.Add(enemyObject);
						enemyObject = enemyType4Level1;
						break;
					case 2:
						InfoLifeEnemyControl.listTankLevel4.Add(enemyObject);
						enemyObject = enemyType4Level2;
						break;
					case 3:
						InfoLifeEnemyControl.listTankLevel4.Add(enemyObject);
						enemyObject = enemyType4Level3;
						break;
					case 4:
						InfoLifeEnemyControl.listTankLevel4.Add(enemyObject);
						enemyObject = enemyType4Level4;
						break;
					}
					break;
				// Type 5 is numbered but recorded nowhere, so spawning it trims no
				// InfoLifeEnemyControl list.
				case 5:
					countTank++;
					switch(random){
					case 1:
						enemyObject = enemyType5Level1;
						break;
					case 2:
						enemyObject = enemyType5Level2;
						break;
					case 3:
						enemyObject = enemyType5Level3;
						break;
					case 4:
						enemyObject = enemyType5Level4;
						break;
					}
					break;
				}
				arrayEnemy.Add(enemyObject);
			}
		}
	}
	/// <summary>
	/// Places the marker at positionEnemy under this container and leaves the rest of the spawn to
	/// the coroutine.
	/// </summary>
	void ViewEnemy(){
		if(arrayEnemy.Count > 0){
			enemyStart = (GameObject)Instantiate(tankStart);
			enemyStart.transform.parent = this.transform;
			enemyStart.transform.localPosition = positionEnemy;
			enemyStart.transform.localScale = new Vector2(1.4f, 1.3f);
			StartCoroutine ("createAnimationEnemyStart");
		}
	}
	IEnumerator createAnimationEnemyStart(){
		yield return new WaitForSeconds (1);
		Destroy (enemyStart);

		// The front of the queue is spawned. Its level is found by comparing its number with the
		// numbers recorded for each level, and one entry is then dropped from that level's
		// InfoLifeEnemyControl list.
		enemyObject = arrayEnemy[0];
		for(int i = 0; i < countTankLevel1.Count; i++){
			// With 36 queued, Start leaves countTank and totalTank at 36, so the first spawn is
			// number 1, the next number 2, and so on; if tank 1 was Type 2, listTankLevel2 loses
			// one entry.
			if(countTank - totalTank + 1 == countTankLevel1[i]){
				InfoLifeEnemyControl.listTankLevel1.RemoveAt(0);
				break;
			}
		}
		for(int i = 0; i < countTankLevel2.Count; i++){
			if(countTank - totalTank + 1 == countTankLevel2[i]){
				InfoLifeEnemyControl.listTankLevel2.RemoveAt(0);
				break;
			}
		}
		for(int i = 0; i < countTankLevel3.Count; i++){
			if(countTank - totalTank + 1 == countTankLevel3[i]){
				InfoLifeEnemyControl.listTankLevel3.RemoveAt(0);
				break;
			}
		}
		for(int i = 0; i < countTankLevel4.Count; i++){
			if(countTank - totalTank + 1 == countTankLevel4[i]){
				InfoLifeEnemyControl.listTankLevel4.RemoveAt(0);
				break;
			}
		}
		// Must follow the lookups so the next spawn computes a number one higher.
		totalTank--;
		// Remove drops the first matching reference, which is index 0 because enemyObject was just
		// read from there.
		arrayEnemy.Remove (enemyObject);
		
		// From here enemyObject holds the new instance, not the prefab.
		enemyObject = (GameObject)Instantiate (enemyObject);
		if (enemyObject != null) {
			enemyObject.transform.parent = this.transform;
			enemyObject.transform.localPosition = positionEnemy;
			enemyObject.transform.localScale = new Vector3(0.3f, 0.3f, 1);
			arrayEnemyView.Add(enemyObject);
			// The lock is released only after the instance is tracked, which lets Update start the
			// next spawn.
			verifiLoadingEnemyStart = false;
		}
	}
}
