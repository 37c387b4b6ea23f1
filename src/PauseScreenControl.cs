/*
 * Shows and hides a pause panel built from four prefab copies, and turns taps on its three buttons
 * into resume, restart or return-home actions. Start scales the panel to the screen, makes the
 * copies once and hides them. Each Update first keeps the static showPause in step with
 * MapControl.gamePause, then reads touches. A touch that begins on a button only marks it and
 * swaps its sprite. The action runs when a touch ends, clearing the pause flags in MapControl and
 * EnemyControl, and for two of the buttons loading a scene.
 */
using UnityEngine;
public class PauseScreenControl : MonoBehaviour
{
	/// <summary>
	/// Static and shared; true while the panel is shown, set in Update from MapControl.gamePause
	/// and cleared by each button action.
	/// </summary>
	public static bool showPause = false;
	public GameObject btnNewGame;
	public GameObject btnResume;
	public GameObject btnHome;
	public GameObject bg;
	GameObject _bg = null;		
	GameObject _btnResume = null;		   
	GameObject _btnNewGame = null;		   
	GameObject _btnHome = null;
	GameObject _btnClick = null;
	GameObject parent = null;
	
	
	/// <summary>
	/// Set when a touch begins on the matching button and read when a touch ends; on a release they
	/// are checked in the order resume, new game, home, and only the first one set is acted on.
	/// </summary>
	bool touchResume = false;
	bool touchNewGame = false;
	bool touchMain = false;
	
	Vector3 position = new Vector3(0,0,-1);
	
	/// <summary>
	/// Local offsets of the three buttons under the panel, stacked downward 0.61 apart (0.78, 0.17,
	/// -0.44).
	/// </summary>
	Vector3 positionResumeGame = new Vector3(0,0.78f,0);	
	Vector3 positionNewGame = new Vector3(0,0.17f,0);
	Vector3 positionMainMenu = new Vector3(0,-0.44f,0);
	void Start()
	{
		
		// Scales the panel against an 800 by 479 layout; a 1600 by 958 screen gives a scale of (2,
		// 2).
		Vector2 scale = new Vector2(Screen.width/800f,Screen.height/479f);	
	
		transform.localPosition = Vector3.zero;
		transform.localScale = scale;
		transform.localPosition = position;
		
		// Must run before hideScreenPause, which dereferences the instances created here.
		setScreenPause();
		
		showPause = false ;
		hideScreenPause();	
	}
	
	void hideScreenPause()
	{
		_btnResume.SetActive(false);	
		_btnNewGame.SetActive(false);	
		_btnHome.SetActive(false);
		// The background's active state is left as it is; only its renderer is switched off.
		_bg.renderer.enabled = false;
	}
	
	void showScreenPause()
	{
		// setScreenPause leaves the background inactive, so it is activated here as well as having
		// its renderer enabled.
		_bg.SetActive(true);
		_btnResume.SetActive(true);	
		_btnNewGame.SetActive(true);	
		_btnHome.SetActive(true);
		_bg.renderer.enabled = true;
	}
	
	void setScreenPause()
	{
		_bg = (GameObject)Instantiate(bg);	
		// Each copy is parented to the panel so it takes on the panel's screen scale; the buttons
		// get a further local scale of (1.3, 1.5).
		_bg.transform.parent = transform;
		_bg.transform.localPosition = Vector3.zero;
		_bg.transform.localScale = new Vector2(1,1);
		_bg.SetActive(false);
		
		_btnResume = (GameObject)Instantiate(btnResume);	
		_btnResume.transform.parent = transform;
		_btnResume.transform.localPosition = positionResumeGame;
		_btnResume.transform.localScale = new Vector2(1.3f,1.5f);
		
		_btnNewGame = (GameObject)Instantiate(btnNewGame);	
		_btnNewGame.transform.parent = transform;
		_btnNewGame.transform.localPosition = positionNewGame;
		_btnNewGame.transform.localScale = new Vector2(1.3f,1.5f);
		
		
		_btnHome = (GameObject)Instantiate(btnHome);	
		_btnHome.transform.parent = transform;
		_btnHome.transform.localPosition = positionMainMenu;
		_btnHome.transform.localScale = new Vector2(1.3f,1.5f);	
	
		_btnResume.SetActive(false);	
		_btnNewGame.SetActive(false);	
		_btnHome.SetActive(false);	
	}
	
	void Update()
	{
		//	PAUSE GAME
		if(MapControl.gamePause)
		{
			//	CHECK HIEN THI 
			if(!showPause)
			{
				showPause = true;
				showScreenPause();
			}
			
		}	
		else
		{
			// BO PAUSE
			if(showPause)
			{
				showPause = false;
				hideScreenPause();
				MapControl.gamePause = false;
			}
		}
		
		if(Input.touchCount > 0 && showPause == true)
		{
			foreach(Touch touch in Input.touches)                
			{
				if(touch.phase == TouchPhase.Began)
				{
		   			// Converts the touch to world space and casts a zero-length ray, which returns
		   			// the collider lying under that point, if any.
		   			Vector3 mousePos = Camera.main.camera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0 ));    
                    Vector2 touchPos = new Vector2(mousePos.x, mousePos.y);
					 RaycastHit2D hit = Physics2D.Raycast (touchPos, Vector2.zero);
					if( hit.transform != null)
					{
						if(hit.transform.gameObject == _btnResume)
						{
							touchResume = true;
							// CHANCE SPRITE RESUME	
							_btnResume.GetComponent<SpriteRenderer> ().sprite = loadSprite.listSprite[68];							
							// END CHANCE
						}
						else if(hit.transform.gameObject == _btnNewGame)
						{
							touchNewGame = true;
							// CHANCE SPRITE NEW GAME				 
							_btnNewGame.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[67];							
							// END CHANCE
							
						}
						else if(hit.transform.gameObject == _btnHome)
						{
							touchMain = true;
							// CHANCE SPRITE HOME GAME
							_btnHome.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[66];							
							// END CHANCE											
						}
					}	//END IF
				}
				else if(touch.phase == TouchPhase.Ended )
				{						 
					if(touchResume)
					{
						//HIDE PAUSE SCREEN
						if(showPause)
						{
							showPause = false;
							hideScreenPause();
							// RESUME GAME
							MapControl.gamePause = false;
							Time.timeScale = 1;					
							EnemyControl.enemyPause = false;
							touchResume = false;
						}					
						//END HIDE
						_btnResume.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[61];		
						
						// Leaves the touch loop, so a second touch ending in the same frame is not
						// handled.
						break;
					}
					else if(touchNewGame)
					{
						//HIDE PAUSE SCREEN
						if(showPause)
						{
							showPause =false;
							hideScreenPause();
							MapControl.gamePause = false;
							MapControl.gameOver = false;
							EnemyControl.enemyPause = false;
							touchNewGame = false;
						}					
						//END HIDE	
						Application.LoadLevel("PlayScreen");
						_btnNewGame.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[63];		

						break;						
					}
					else if(touchMain)
					{
						//HIDE PAUSE SCREEN						
						if(showPause)
						{
							showPause = false;
							hideScreenPause();
							MapControl.gamePause = false;
							MapControl.gameOver = false;
							EnemyControl.enemyPause = false;
							touchMain = false;
						}					
						//END HIDE	
						//GO TOHOME									
						ConstCommon.destroy = false;
						Application.LoadLevel("HomeScreen");	
						_btnHome.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[65];		
						
						break;						
					}
				}
			}
		}				
	}
	
	

}
