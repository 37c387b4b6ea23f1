/*
 * Records which of three spawn slots a start tank sits at and, when the tank is destroyed, removes
 * one entry from that slot's EnemyControl list. Awake caches the transform, Start sets at most one
 * flag from the local position, and OnDestroy reads that flag.
 */
using UnityEngine;

public class ControlTankStart : MonoBehaviour {

	private bool positionOne;
	private bool positionTwo;
	private bool positionThree;
	private Transform thisTransfrom;
	
	void Awake(){
		thisTransfrom = this.transform;
	}
	
	// Use this for initialization
	void Start () {
		// khoi tao 
		positionOne = false;
		positionTwo = false;
		positionThree = false;
		
		// The position is tested with exact float equality. For example, local position (0.01,
		// 2.2) sets positionTwo, while any other point leaves all flags false, so OnDestroy
		// removes nothing.
		if(thisTransfrom.localPosition.x == -2.13f){
			if(thisTransfrom.localPosition.y == 2.2f){
				positionOne = true;
			}
		}
		else if(thisTransfrom.localPosition.x == 0.01f){
			if(thisTransfrom.localPosition.y == 2.2f){
				positionTwo = true;
			}
		}
		else if(thisTransfrom.localPosition.x == 2.16f){
			if(thisTransfrom.localPosition.y == 2.2f){
				positionThree = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnDestroy ()
	{
		if (positionOne) {
			
			if (EnemyControl.listPositionCanShow_1.Count > 0) {
				EnemyControl.listPositionCanShow_1.RemoveAt(0);
			}
			
		} else if (positionTwo) {
			
			if (EnemyControl.listPositionCanShow_2.Count > 0) {
				EnemyControl.listPositionCanShow_2.RemoveAt(0);
			}
			
		} else if (positionThree) {
			
			if (EnemyControl.listPositionCanShow_3.Count > 0) {
				EnemyControl.listPositionCanShow_3.RemoveAt(0);
			}
			
		}
	}
	
	void OnTriggerEnter2D (Collider2D otherCollider)
	{
	}
}
