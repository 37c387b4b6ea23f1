/*
 * Base class for enemy bullets. Like the player's bullet, it creates one hidden impact effect in
 * Awake. A hit only clears canMove, and the subclass's next FixedUpdate then calls destroyBullet,
 * which shows the effect and hides the bullet. Touching the player is the exception: the bullet is
 * hidden at once with no effect. Removal through removeBullet also sets WeaponControl.canFire back
 * to true.
 */
using UnityEngine;

public class BulletControlkien : BaseControl {
	public GameObject effect_bullet;
	public AudioSource soundBuzzStone;
	public AudioSource soundBuzzBrik;
	public AudioSource soundBuzzBoss;
	private GameObject enemyParent;
	private GameObject effect;
	public bool canMove;
	
	void Awake(){
		enemyParent = GameObject.FindGameObjectWithTag ("ContainEnemy");
		effect = Instantiate (effect_bullet) as GameObject;
		effect.transform.parent = enemyParent.transform;
		effect.transform.localScale = new Vector2 (1, 1);
		effect.transform.localPosition = this.transform.localPosition;
		effect.SetActive (false);
		canMove = true;
		
	}
	
	public void Start(){
		transform.localScale = new Vector3(1,1,0);
	}
	
	
	/// <summary>
	/// Bricks, brick walls and the border stop the bullet but are not destroyed. Stone and stone
	/// wall are destroyed only when verifiDestroyStone is true. The boss is always destroyed and
	/// ends the game. Other tags leave canMove as it is.
	/// </summary>
	public void collisionBullet(Collider2D otherCollider,bool verifiDestroyStone,bool playSoundBullet){
		if (otherCollider.gameObject.tag == "construction_stone") {
			canMove = false;
			if(verifiDestroyStone){
				Destroy(otherCollider.gameObject);
			}
		} else if (otherCollider.gameObject.tag == "construction_stone_wall") {
			canMove = false;
			if(verifiDestroyStone){
				Destroy(otherCollider.gameObject);
			}
			
		} else if (otherCollider.gameObject.tag == "construction_boss") {
			if(ConstCommon.vibrate){
				Handheld.Vibrate();	
			}
			
			canMove = false;
			MapControl.gameOver	= true;
			Destroy(otherCollider.gameObject);
		} else if (otherCollider.gameObject.tag == "construction_brick") {
			canMove = false;
		} else if (otherCollider.gameObject.tag == "border") {
			canMove = false;
		} else if (otherCollider.gameObject.tag == "construction_brick_wall") {
			canMove = false;
		} else if (otherCollider.gameObject.tag == "Player") {
			removeBulletCollision (this.gameObject);
		}
	}
	public void destroyBullet(){
		removeBullet (this.gameObject);
	}
	
	/// <summary>
	/// Used for hits on the player or on a player bullet. No effect is placed, and
	/// WeaponControl.canFire is left unchanged.
	/// </summary>
	public void removeBulletCollision(GameObject bulletGameObject){
		
		ControlEffectBulletPlayer.setActive = true;
		bulletGameObject.SetActive (false);
	}
	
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
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleRight) {
			Vector3 pos = this.transform.localPosition;
			pos.x-=0.15f;
			effect.transform.localPosition = pos;
		}
		if ((int)this.transform.localEulerAngles.z == (int)ConstCommon.angleLeft || (int)this.transform.localEulerAngles.z == 89) {
			Vector3 pos = this.transform.localPosition;
			pos.x+=0.15f;
			effect.transform.localPosition = pos;
		}
		// This assignment replaces any offset chosen above, so the effect always appears at the
		// bullet's own position.
		effect.transform.localPosition = this.transform.localPosition;
		effect.SetActive (true);
		WeaponControl.canFire = true;
		
		ControlEffectBulletPlayer.setActive = true;
		bulletGameObject.SetActive (false);
	}
}
