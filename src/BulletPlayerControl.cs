/*
 * Drives the player's bullet. It plays a fire sound on start and moves each physics step. When it
 * hits an enemy tank or an enemy bullet, it plays a death sound and flags itself for removal
 * before running the shared collision checks. Removal happens in the next FixedUpdate through
 * destroyBulletPlayer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class BulletPlayerControl : BulletControl {
	public AudioSource soundFire;
	public AudioSource soundEnemyDie;
	public AudioSource soundFireEnemy;
	private float speedBullet = 0.35f;
	public GameObject effectEnemyDie;
	public GameObject textScore;
	private GameObject _textScore;
	
	// Use this for initialization
	void Start () {
		base.Start();
		if (BtnControl.soundOn) {
			AudioSource sound = Instantiate (soundFire) as AudioSource;
			sound.Play ();
			// The fire sound is a cloned source removed after timePlaySound.
			Destroy (sound.gameObject, ConstCommon.timePlaySound);
		}
	}
	/// <summary>
	/// Spawns the score text prefab at the bullet's position with z forced to 0 and shows the
	/// number. The new object is not parented or destroyed here.
	/// </summary>
	public void showTextScore(int score){
		_textScore = Instantiate (textScore) as GameObject;
		Vector3 v = this.transform.localPosition;
		v.z = 0;
		_textScore.transform.localPosition = v;
		
		TextMesh text = _textScore.GetComponent (typeof(TextMesh)) as TextMesh;
		text.text = score.ToString ();
	}
	
	void FixedUpdate () {
		if (canMove) {
			moveObjectGame (this.gameObject,speedBullet,getDirectionGameObject());
		} else if (!canMove){
			destroyBulletPlayer();
		}
		// If the branch above already removed the bullet, verifiBullet was cleared, so this check
		// cannot remove it a second time in the same step.
		if (verifiBullet) {
			destroyBulletPlayer ();	
		}
	}
	
	void OnEnable(){
		canMove = true;
	}
	
	IEnumerator wait(){
		
		yield return new WaitForSeconds(0.01f);
		removeBulletPlayerBulletEnemy (this.gameObject);
		
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider){
		if (otherCollider.gameObject.tag == "Enemylv_1" || otherCollider.gameObject.tag == "Enemylv_2" ||
		    otherCollider.gameObject.tag == "Enemylv_3" || otherCollider.gameObject.tag == "Enemylv_4"
		    || otherCollider.gameObject.tag == "bulletEnemy") {
			if (BtnControl.soundOn) {
				AudioSource sound = (AudioSource)Instantiate (soundEnemyDie);
				sound.Play ();
				Destroy (sound.gameObject, ConstCommon.timePlaySound);
			}
			
			collisionEnemy = true;
			verifiBullet = true;
			this.canMove = false;
		}
		// Runs for every collider, enemies included. Enemy tags match none of the construction
		// tags, so they change nothing more there.
		collisionBullet (otherCollider, PlayerTankControl.playerModel.VerifiDestroyStone,true);
	}
}
