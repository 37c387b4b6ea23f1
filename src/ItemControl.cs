/*
 * Base behaviour for a pickup. On start it plays an appear sound when sound is on, moves to a
 * random spot under the background and blinks until it removes itself. An enemy touching it only
 * plays an eating sound here.
 */
using UnityEngine;
using System.Collections;

public class ItemControl : BaseControl {	
	public AudioSource soundItemShow;
	public AudioSource soundEatItem;

	public GameObject textScore;
	// Use this for initialization
	public void  Start () {
		if(BtnControl.soundOn){
			AudioSource temp=(AudioSource)Instantiate(soundItemShow);
			temp.Play();
			Destroy(temp.gameObject,ConstCommon.timePlaySound);
		}
		// The local offset runs from -1.5 to 2 on x and from -1 to 2 on y, in the background's
		// frame.
		float tempX=Random.Range(-1.5f,2f);
		float tempY=Random.Range(-1f,2f);
		this.transform.parent=GameObject.FindGameObjectWithTag("background").transform;
		this.transform.localScale=new Vector3(1,1,0);
		this.transform.localPosition=new Vector3(tempX,tempY,0);	
		StartCoroutine("animationItem");
	}

	/// <summary>
	/// The label's local position is set before it has a parent, so Unity treats it as a world
	/// position and keeps it through the reparent. The label is destroyed after one second.
	/// </summary>
	public void showTextScore(int score){
		GameObject gameobject=(GameObject)Instantiate(textScore);
		
		Vector3 v3=this.transform.localPosition;
		v3.z=0;
		gameobject.transform.localPosition=v3;
		TextMesh t=(TextMesh)gameobject.GetComponent(typeof(TextMesh));
		t.text=score.ToString();
		gameobject.transform.parent=this.transform.parent;
		Destroy(gameobject,1f);
	}
	/// <summary>
	/// Thirty cycles of half a second hidden and half a second shown keep the item for about 30
	/// seconds. It then clears EnemyTankControl.displayItem and destroys itself.
	/// </summary>
	IEnumerator animationItem(){
		for(int i=0; i<30; i++){
			yield return new WaitForSeconds(0.5f);
			gameObject.renderer.enabled=false;
			yield return new WaitForSeconds(0.5f);
			gameObject.renderer.enabled=true;
		}
		EnemyTankControl.displayItem=false;
		Destroy(this.gameObject);
	}	
	public void OnTriggerEnter2D(Collider2D otherCollider){
		if(otherCollider.gameObject.tag.Equals("Enemylv_1") || otherCollider.gameObject.tag.Equals("Enemylv_2")
		    ||otherCollider.gameObject.tag.Equals("Enemylv_3") ||otherCollider.gameObject.tag.Equals("Enemylv_4")
		    ||otherCollider.gameObject.tag.Equals("Enemylv_5")){
			if(BtnControl.soundOn){
				AudioSource temp=(AudioSource)Instantiate(soundEatItem);
				temp.Play();
				Destroy(temp.gameObject,ConstCommon.timePlaySound);
			}
		}
	}
}
