/*
 * Moves an enemy bullet each physics step while canMove holds, and removes it with its effect once
 * a hit has cleared canMove.
 */
using UnityEngine;
public class BulletEnemyControl : BulletControlkien {
	private float speedBullet = 0.35f;
	/// <summary>
	/// This field is private and never assigned here, so it stays false and these bullets never
	/// destroy stone.
	/// </summary>
	private bool verifiDestroyStone;
	
	void Start () {
		base.Start ();
	}
	
	void FixedUpdate () {
		if (canMove) {
			moveObjectGame (this.gameObject,speedBullet,getDirectionGameObject());
		} else {
			destroyBullet();
		}
	}
	
	void OnEnable(){
		canMove = true;
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider){
		if (otherCollider.gameObject.tag == "bulletPlayer") {
			removeBulletCollision (this.gameObject);
		} else {
			collisionBullet(otherCollider, verifiDestroyStone,false);
		}
	}
}
