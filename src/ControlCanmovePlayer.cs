using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player tank's front sensor: an obstacle entering it queues the blocked direction and leaving
/// takes one out; the tank does not move while the list holds any.
/// </summary>
public class ControlCanmovePlayer : MonoBehaviour {
	public static List<Vector3> listDirection = new List<Vector3>();

	void Awake(){
		// A new tank starts free to move.
		listDirection = new List<Vector3>();
	}

	bool isObstacle(Collider2D other){
		string tag = other.gameObject.tag;
		return tag == "construction_stone" || tag == "construction_brick" || tag == "construction_water" ||
			tag == "construction_boss" || tag == "construction_brick_wall" || tag == "construction_stone_wall" || tag == "border";
	}

	void OnTriggerEnter2D(Collider2D other){
		if(isObstacle(other)){
			listDirection.Add(BtnControl.directionControl);
		}
	}

	void OnTriggerExit2D(Collider2D other){
		if(isObstacle(other) && listDirection.Count > 0){
			listDirection.RemoveAt(0);
		}
	}
}
