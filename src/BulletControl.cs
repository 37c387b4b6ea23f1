/*
 * Base class for the player's bullet. Each instance builds one hidden impact effect in Awake.
 * collisionBullet only records the outcome of a hit in verifiBullet and canMove, and changes
 * shared game state: game over, the player's queued directions and destroyed blocks. A subclass
 * reads those flags in its own update and then calls destroyBulletPlayer, which runs
 * removeBulletPlayer and then removeBullet. Each removal through removeBulletPlayer or
 * removeBulletPlayerBulletEnemy lowers the static count of player bullets by one, never below
 * zero.
 */
using UnityEngine;
public class BulletControl : BaseControl {
	public GameObject effect_bullet;
	public bool verifiBullet;
	public AudioSource soundBuzzStone;
	public AudioSource soundBuzzBrik;
	public AudioSource soundBuzzBoss;
	public bool collisionEnemy = false;
	private GameObject enemyParent;
	private GameObject effect;
	public bool canMove;
	
	void Awake(){
		enemyParent = GameObject.FindGameObjectWithTag ("ContainEnemy");
		// One effect object is made per bullet and reused by showing and hiding it on each
		// removal. Its parent is the object tagged ContainEnemy, which must exist when Awake runs,
		// or the parent assignment fails.
		effect = Instantiate (effect_bullet) as GameObject;
		effect.transform.parent = enemyParent.transform;
		effect.transform.localScale = new Vector2 (1, 1);
		effect.transform.localPosition = this.transform.localPosition;
		effect.SetActive (false);
		collisionEnemy = false;
		canMove = true;
	}
	
	public void Start(){
		transform.localScale = new Vector3(1,1,0);
	}
	
	/// <summary>
	/// Boss, brick, stone, stone wall and border hits set verifiBullet, and other tags leave the
	/// flags alone. A brick hit also clears canMove and sets PlayerTankControl.canMove to true.
	/// Stone and stone wall are destroyed only when verifiDestroyStone is true. playSoundBullet is
	/// not read here.
	/// </summary>
	public void collisionBullet(Collider2D otherCollider,bool verifiDestroyStone,bool playSoundBullet){
		if (otherCollider.gameObject.tag == "construction_boss") {
			if(ConstCommon.vibrate){
				Handheld.Vibrate();	
			}
			
			verifiBullet = true;
			MapControl.gameOver = true;
			Destroy(otherCollider.gameObject);
		} else if (otherCollider.gameObject.tag == "construction_brick" || otherCollider.gameObject.tag == "construction_brick_wall") {
			// The guard keeps RemoveAt(0) from throwing on an empty direction list.
			if (ControlCanmovePlayer.listDirection.Count > 0) {
				ControlCanmovePlayer.listDirection.RemoveAt (0);
			}
			PlayerTankControl.canMove = true;
			canMove = false;
			verifiBullet = true;
			Destroy (otherCollider.gameObject);
		} else if (otherCollider.gameObject.tag == "construction_stone_wall") {
			verifiBullet = true;
			
			if(verifiDestroyStone){
				Destroy(otherCollider.gameObject);
			}
		} else if (otherCollider.gameObject.tag == "border") {
			verifiBullet = true;
		} else if (otherCollider.gameObject.tag == "construction_stone") {
			verifiBullet = true;
			
			if(verifiDestroyStone){
				Destroy(otherCollider.gameObject);
			}
		}
	}
	public void destroyBulletPlayer(){
		removeBulletPlayer (this.gameObject);
	}
	
	public void removeBulletPlayer(GameObject gameObject){
		// verifiBullet is cleared first, so a caller that checks it again in the same step does
		// not remove the bullet a second time.
		verifiBullet = false;
		removeBullet (gameObject);
		
		if (PlayerTankControl.totalBulletPlayerOnMap > 0) {
			PlayerTankControl.totalBulletPlayerOnMap--;
		}
	}
	
	/// <summary>
	/// Hides the bullet without placing or showing its own effect and only raises the shared effect
	/// flag. It still lowers the bullet count.
	/// </summary>
	public void removeBulletPlayerBulletEnemy(GameObject gameObject){
		ControlEffectBulletPlayer.setActive = true;
		gameObject.SetActive (false);
		if (PlayerTankControl.totalBulletPlayerOnMap > 0) {
			PlayerTankControl.totalBulletPlayerOnMap--;
		}
	}
	
	/// <summary>
	/// Moves the effect 0.15 units back along the flight direction so the splash sits just behind
	/// the impact point. Example: facing 0° at y = 2.00 puts the effect at y = 1.85. Angles 89 and
	/// 269 are accepted with 90 and 270, because a rotation near them can truncate one lower. Any
	/// other angle keeps the last effect position.
	/// </summary>
	public void removeBullet(GameObject bulletGameObject){
		
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleDown) {
			Vector3 pos = this.transform.localPosition;
			pos.y+=0.15f;
			effect.transform.localPosition = pos;
		}
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleUp) {
			Vector3 pos = this.transform.localPosition;
			pos.y-=0.15f;
			effect.transform.localPosition = pos;
		}
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleRight || (int)this.transform.localEulerAngles.z == 269) {
			Vector3 pos = this.transform.localPosition;
			pos.x-=0.15f;
			effect.transform.localPosition = pos;
		}
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleLeft || (int)this.transform.localEulerAngles.z == 89) {
			Vector3 pos = this.transform.localPosition;
			pos.x+=0.15f;
			effect.transform.localPosition = pos;
		}
		
		effect.SetActive (true);
		ControlEffectBulletPlayer.setActive = true;
		bulletGameObject.SetActive (false);
		
	}
	
}
