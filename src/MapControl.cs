/*
 * Builds a level's tile map at start, then runs timed wall swaps and the game-over sequence each
 * frame. Start reads a grid of one-character codes from a level file, places a prefab for each
 * cell using a 26 by 26 coordinate table, and records where the two wall codes sit. Update reacts
 * to static flags set elsewhere. The flags wallStone and wallStone2 put stone walls over the
 * recorded spots for ConstCommon.timeShowWall seconds. The gameOver flag stops input, shows rising
 * text and loads the game-over scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Boundary
{	
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
public class MapControl:MonoBehaviour {
	/// <summary>
	/// Each map cell is matched against these codes as a whole string, so a code not listed here
	/// leaves its cell empty.
	/// </summary>
	private const string num_spriteBlack = "0";
	private const string num_spriteBrick = "1";
	private const string num_spriteGrass = "2";
	private const string num_spriteWater = "3";
	private const string num_spriteSand  = "4";
	private const string num_spriteStone = "5";
	private const string num_spriteBlankWall="7";
	private const string num_spriteBrickWall="8";
	private const string num_spriteBoss  = "9";
	public GameObject constructionBlack;
	public GameObject constructionBlackWall;
	public GameObject constructionBrick;
	public GameObject constructionBrickWall;
	public GameObject constructionGrass;
	public GameObject constructionSand;
	public GameObject constructionStone;
	public GameObject constructionStoneWall;
	public GameObject constructionStoneWall2;
	public GameObject constructionBoss;
	public GameObject constructionBossDie;
	public GameObject constructionWater;	
	public GameObject textGameOver;
	GameObject brick;
	GameObject brickwall;
	GameObject grass;
	GameObject water;
	GameObject space;
	GameObject stone;
	GameObject sand;
	bool existBoss=false;
	private string nameFile=string.Empty;
	/// <summary>
	/// Half the first row's length, found by integer division before it becomes a float. It is used
	/// only for the boss position.
	/// </summary>
	private float offset;
	private Vector3 positionBoss=new Vector3(0,0,10);
	private Vector3 positionSprite=new Vector3(0,0,10);
	
	private Vector3 scaleSprite=new Vector3(4.13f,4.13f,1);
	private Vector3 positionMap=new Vector3(0.5f,-1.48f,10f);
	public GameObject lineNgangTop;
	public GameObject lineNgangBot;
	public GameObject lineNgangLeft;
	public GameObject lineNgangRight;
	GameObject lineNhe;
	/// <summary>
	/// Seconds elapsed in the current first-level and second-level stone wall phases.
	/// </summary>
	private float timeShowWallLevel1=0,timeShowWallLevel2=0;

	/// <summary>
	/// These flags are static so other scripts can trigger walls and game over. They outlive the
	/// scene, which is why Start resets most of them.
	/// </summary>
	public static bool wallStoneShow=false;
	public static bool wallStone=false;
	public static bool wallStone2;
	public static bool wallStone2Show=false;
	public static bool wallBrickShow=false;
	/// <summary>
	/// Positions of the code 8 and code 7 cells, reused when stone walls go up.
	/// </summary>
	public static List<Vector3> arrayConstructionWall;
	public static List<Vector3> arrayConstructionWallLevel2;
	private float[]arrX;
	private float[]arrY;
	public static bool gamePause=false;
	public static bool gameOver=false;
	private bool showGameOver=false;
	private static Dictionary<string,int> cx;
	// Use this for initialization
	void Start () {
		// Level 13 loads the file named level69. Every other level loads "level" plus its number,
		// for example level5.
		if(SelectLevelScreenControl.level==13){
			nameFile="level69";
		}else{
			nameFile="level"+SelectLevelScreenControl.level;
		}
		arrX=new float[26];
		arrY=new float[26];
		// A spare black tile measures the rendered tile size for the coordinate tables, then is
		// deactivated.
		space=(GameObject)Instantiate(constructionBlack);
		space.transform.localScale=scaleSprite;
		space.transform.localPosition=new Vector3(0,0,0);		
		space.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[34];
		// Columns start at -13 and step by the tile width less 0.023, so neighbours overlap
		// slightly. With a width of 1, arrX runs -13, -12.023, -11.046. Rows mirror this, going
		// down from 13.
		for (int i=0; i< arrX.Length;i++){
			if(i==0){
				arrX[i]=-13;
			}else{
				arrX[i]=arrX[i-1]+space.renderer.bounds.size.x-0.023f;	
			}
		}
		for (int i=0; i< arrY.Length;i++){
			if(i==0){
				arrY[i]=13;
			}else{
				arrY[i]=arrY[i-1]-space.renderer.bounds.size.y+0.023f;	
			}
		}
		space.SetActive(false);
		// Statics survive a scene reload, so replaying a level must clear pause, game over and
		// wall state here.
		gamePause=false;
		gameOver=false;
		showGameOver=false;
		wallStone=false;
		wallStoneShow=false;
		wallStone2=false;
		wallStone2Show=false;
		transform.localPosition=new Vector3(0.085f,-0.07f,10);

		arrayConstructionWall=new List<Vector3>();
		arrayConstructionWallLevel2=new List<Vector3>();
		// Rows are i and columns j. Every row must be at least as long as the first, and the grid
		// can be at most 26 by 26, or the lookups throw IndexOutOfRangeException.
		string[][]data=UtilsCommon.readFileMap(nameFile);		
		for(int i=0;i<data.Length;i++){
			for(int j=0;j<data[0].Length;j++){	
				offset=data[0].Length/2;		
				switch(data[i][j]){
				case num_spriteBlack:
					space=(GameObject)Instantiate(constructionBlack);
					space.transform.parent=this.transform;
					space.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					
					space.transform.localPosition=positionSprite;
					space.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[34];
					// Each black tile overwrites PlayerControl.size with the tile width, so the
					// last one placed sets the final value.
					PlayerControl.size=space.renderer.bounds.size.x;
					break;
				case num_spriteBrick:
					brick=(GameObject)Instantiate(constructionBrick);
					brick.transform.parent=this.transform;
					brick.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					brick.transform.localPosition=positionSprite;
					break;	
				case num_spriteGrass:
					grass=(GameObject)Instantiate(constructionGrass);
					grass.transform.parent=this.transform;
					grass.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					grass.transform.localPosition=positionSprite;
					grass.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[30];
					break;	
				case num_spriteSand:
					sand=(GameObject)Instantiate(constructionSand);
					sand.transform.parent=this.transform;
					sand.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					sand.transform.localPosition=positionSprite;
					break;
				case num_spriteStone:
					stone=(GameObject)Instantiate(constructionStone);
					stone.transform.parent=this.transform;
					stone.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					stone.transform.localPosition=positionSprite;
					break;
				case num_spriteWater:
					water=(GameObject)Instantiate(constructionWater);
					water.transform.parent=this.transform;
					water.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					water.transform.localPosition=positionSprite;
					water.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[33];
					break;
				// Code 7 cells are drawn black but are recorded as the sites for the second-level
				// stone wall.
				case num_spriteBlankWall:					
					space=(GameObject)Instantiate(constructionBlackWall);
					space.transform.parent=this.transform;
					space.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					space.transform.localPosition=positionSprite;
					space.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[34];
					arrayConstructionWallLevel2.Add(positionSprite);
					break;
				// Code 8 cells start as brick walls and are recorded as the sites for the
				// first-level stone wall.
				case num_spriteBrickWall:
					brickwall=(GameObject)Instantiate(constructionBrickWall);
					brickwall.transform.parent=this.transform;
					brickwall.transform.localScale=scaleSprite;
					positionSprite.x = arrX[j];
					positionSprite.y = arrY[i];
					brickwall.transform.localPosition=positionSprite;
					arrayConstructionWall.Add(positionSprite);
					wallBrickShow=true;
					break;
				// Only the first code 9 cell counts. Its position uses unit cells centred on the
				// grid rather than the tables: in a 26-column map, column 12 and row 24 give x
				// -0.5 and y -11.5.
				case num_spriteBoss:
					if(existBoss==false){
						existBoss=true;
						positionBoss.x=j-offset+0.5f;
						positionBoss.y=-i+offset-0.5f;
					}
					break;			
				}				
			}
		}
		if(existBoss){			
			// From here on the field holds the spawned copy, not the prefab.
			constructionBoss=(GameObject)Instantiate(constructionBoss);			
			constructionBoss.transform.parent=this.transform;
			constructionBoss.transform.localScale=scaleSprite;
			constructionBoss.transform.localPosition=positionBoss;
		}
		// The four border lines start hidden with their sprites assigned, and the bottom one is
		// also moved.
		lineNgangLeft.renderer.enabled=false;
		lineNgangLeft.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[25];
		lineNgangRight.renderer.enabled=false;
		lineNgangRight.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[25];
		lineNgangTop.renderer.enabled=false;
		lineNgangTop.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[26];
		lineNgangBot.renderer.enabled=false;
		lineNgangBot.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[26];		
		lineNgangBot.transform.localPosition=new Vector3(0.04f,-2.42f,0);
		ConstCommon.eatBuild=false;
	}
	
	// Update is called once per frame
	void Update () {		
		// On game over, fire and movement input are switched off every frame. The first frame
		// spawns the text, replacing the prefab field with the instance, and starts the scene
		// change. Later frames move that text up one unit per second.
		if(gameOver){
			BtnControl.verificationFire=false;
			BtnControl.verificationControl=false;
			if(showGameOver==false){
				textGameOver=(GameObject)Instantiate(textGameOver);
				textGameOver.transform.parent=this.transform;
				textGameOver.transform.localPosition=new Vector3(0,-10f,0);
				textGameOver.transform.localScale=new Vector3(1,1,0);
				textGameOver.transform.gameObject.renderer.sortingLayerName="gameOver";
				showGameOver=true;
				StartCoroutine("startGameOverScreen");
			}else{
				textGameOver.transform.Translate((Vector3.up) * Time.deltaTime);				
			}
		}else if(gamePause==false) {
			// A new wallStone request covers every code 8 site with stone and restarts the first
			// timer.
			if(wallStone && !wallStoneShow){
				
				wallBrickShow=false;
				wallStoneShow=true;		
				for(int i=0; i<arrayConstructionWall.Count;i++){
					Vector3 v3=arrayConstructionWall[i];
					GameObject items=(GameObject)Instantiate(constructionStoneWall);
					items.transform.parent=this.transform;
					items.transform.localPosition=v3;
					items.transform.localScale=scaleSprite;
					Debug.Log(v3);
				}
				timeShowWallLevel1=0;
			}
			// The first timer does not advance while the second-level wall is up. Once it reaches
			// ConstCommon.timeShowWall, the flags go back to brick and new brick walls are placed
			// on the same sites.
			if(wallStoneShow && !wallStone2Show ){
				timeShowWallLevel1+=Time.deltaTime;
				if(timeShowWallLevel1>=ConstCommon.timeShowWall){
					wallStone=false;
					wallStoneShow=false;
					wallBrickShow=true;
					for(int i=0; i<arrayConstructionWall.Count;i++){
						Vector3 v3=arrayConstructionWall[i];
						GameObject items=(GameObject)Instantiate(constructionBrickWall);
						items.transform.parent=this.transform;
						items.transform.localPosition=v3;
						items.transform.localScale=scaleSprite;
						
					}
				}
			}
			
			// The second-level wall is placed on the code 7 positions, in the map's frame like the
			// other tiles.
			if(wallStone2 &&!wallStone2Show){
				wallStone2Show=true;		
				for(int i=0; i<arrayConstructionWallLevel2.Count;i++){
					Vector3 v3=arrayConstructionWallLevel2[i];
					GameObject items=(GameObject)Instantiate(constructionStoneWall2);
					items.transform.parent=this.transform;
					items.transform.localPosition=v3;
					items.transform.localScale=scaleSprite;
				}
				timeShowWallLevel2=0;
			}
			// When the second timer runs out, only its flags and timer are reset.
			if(wallStone2Show){
				timeShowWallLevel2+=Time.deltaTime;
				if(timeShowWallLevel2>=ConstCommon.timeShowWall){
					timeShowWallLevel2=0;
					wallStone2Show=false;
					wallStone2=false;
				}
			}
		}
	}
	/// <summary>
	/// Waits ConstCommon.timeWaitToStartScreenGameOver seconds, sets
	/// GameOverScreenControl.nextLevel to false, then loads the GameOverScreen scene.
	/// </summary>
	IEnumerator startGameOverScreen(){
		yield return new WaitForSeconds(ConstCommon.timeWaitToStartScreenGameOver);
		GameOverScreenControl.nextLevel=false;
		Application.LoadLevel("GameOverScreen");
	}
}
