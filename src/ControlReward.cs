/*
 * Shows a rank-promotion panel after a won level and lets the player share it. Start runs only
 * when GameOverScreenControl.nextLevel is set: it picks one of twelve rank sprites and messages by
 * SelectLevelScreenControl.level, every fifth level from 5 to 60, and hides the panel for any
 * other level. Update then watches clicks on the panel's buttons, and the share button reuses the
 * message that Start stored.
 */
using UnityEngine;
public class ControlReward : MonoBehaviour {
	/// <summary>
	/// Rank badge sprites, set in the Inspector, one per milestone in the Start switch, lowest rank
	/// first.
	/// </summary>
	public Sprite thieuUy;
	public Sprite trungUy;
	public Sprite doiTruong;
	public Sprite thieuTa;
	public Sprite trungTa;
	public Sprite daiTa;
	public Sprite chuanTuong;
	public Sprite thieuTuong;
	public Sprite trungTuong;
	public Sprite daiTuong;
	public Sprite thongTuong;
	public Sprite tongtuLenh;
	
	public GameObject Thoat;
	public GameObject capDo;
	public GameObject text;
	public GameObject cancel;
	public GameObject btnShare;
	
	/// <summary>
	/// Message chosen in Start and kept for the share post; it stays null if Start chose no rank.
	/// </summary>
	private string textShareLevel;
	SpriteRenderer spriteCapdo;
	TextMesh textMesh;
	
	public ShareFBScript shareFBScript;
	
	/// <summary>
	/// Awake caches the badge renderer and the text mesh so that Start can fill them, so capDo and
	/// text must already be assigned.
	/// </summary>
	void Awake(){
		spriteCapdo = capDo.GetComponent<SpriteRenderer>();
		textMesh = text.GetComponent<TextMesh>();
	}
	// Use this for initialization
	void Start () {
		// When nextLevel is false nothing here runs, so the panel keeps whatever active state the
		// scene gave it.
		if(GameOverScreenControl.nextLevel){
		Debug.Log(GameOverScreenControl.nextLevel);
		print("slglsfdg"+SelectLevelScreenControl.level);
		// Only exact multiples of five from 5 to 60 match. For example, level 25 shows the trungTa
		// sprite with the Lieutenant Colonel text, while level 27 falls through to default.
		switch(SelectLevelScreenControl.level){
		case 5:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = thieuUy;
			textShareLevel ="Congratulation! Now you are Lieutenant second class";
			textMesh.text = "Congratulation! Now you are Lieutenant second class";
			break;
		case 10:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = trungUy;
			textShareLevel ="Congratulation! Now you are Lieutenant";
			textMesh.text = "Congratulation! Now you are Lieutenant";
			break;
		case 15:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = doiTruong;
			textShareLevel ="Congratulation! Now you are Captain";
			textMesh.text = "Congratulation! Now you are Captain";
			break;
		case 20:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = thieuTa;
			textShareLevel ="Congratulation! Now you are Major";
			textMesh.text = "Congratulation! Now you are Major";
			break;
		case 25:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = trungTa;
			textShareLevel ="Congratulation! Now you are Lieutenant Colonel";
			textMesh.text = "Congratulation! Now you are Lieutenant Colonel";
			break;
		case 30:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = daiTa;
			textShareLevel ="Congratulation! Now you are Colonel";
			textMesh.text = "Congratulation! Now you are Colonel";
			break;
		case 35:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = chuanTuong;
			textShareLevel ="Congratulation! Now you are Brigadier General";
			textMesh.text = "Congratulation! Now you are Brigadier General";
			break;
		case 40:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = thieuTuong;
			textShareLevel ="Congratulation! Now you are Major General";
			textMesh.text = "Congratulation! Now you are Major General";
			break;
		case 45:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = trungTuong;
			textShareLevel ="Congratulation! Now you are Lieutenant General";
			textMesh.text = "Congratulation! Now you are Lieutenant General";
			break;
		case 50:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = daiTuong;
			textShareLevel ="Congratulation! Now you are  General";
			textMesh.text = "Congratulation! Now you are  General";
			break;
		case 55:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = thongTuong;
			textShareLevel ="Congratulation! Now you are Field General";
			textMesh.text = "Congratulation! Now you are Field General";
			break;
		case 60:
			this.gameObject.SetActive(true);
			spriteCapdo.sprite = tongtuLenh;
			textShareLevel ="Congratulation! Now you are Grand General";
			textMesh.text = "Congratulation! Now you are Grand General";
			break;
		// Any other level hides the panel, which also stops its Update from handling clicks.
		default:
			this.gameObject.SetActive(false);
			break;
		}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit2D hit;
			// A zero-length ray cast from the click's world point returns the 2D collider under
			// the cursor, if there is one.
			hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if(hit.collider != null){
				// The hit object is compared with the button references, so each button needs a
				// collider of its own.
				if(hit.transform.gameObject == cancel){
					this.gameObject.SetActive(false);
				}
				else if(hit.transform.gameObject == btnShare){
					// Sharing is skipped silently when shareFBScript reports no connection.
					if(shareFBScript.HasConnection()){
						// The picture number is the level divided by five with integer division,
						// so levels 25 and 27 both give 5. Level 0 uses that same picture.
						if(SelectLevelScreenControl.level==0){
							shareFBScript.linkPicture = "http://203.0.113.10:2014/game/tank_level/5.png";
						}else{
							shareFBScript.linkPicture = "http://203.0.113.10:2014/game/tank_level/"+SelectLevelScreenControl.level/5+".png";
						}
						shareFBScript.linkName=textShareLevel;
						shareFBScript.linkApp="https://play.google.com/store/apps/details?id=com.TankBattle.Tank1990";
						shareFBScript.linkDes="GooglePlay: https://play.google.com/store/apps/details?id=com.TankBattle.Tank1990\n AppleStore: https://play.google.com/store/apps/details?id=com.TankBattle.Tank1990\n  WindowsStore: https://play.google.com/store/apps/details?id=com.TankBattle.Tank1990";
						shareFBScript.ShareFB();
					}
				}
			}
		}
	}
}
