/*
 * Shows the player's tank count as "X n", refreshing only when PlayerControl.totalTankPlayer
 * changes and only for id 0.
 */
using UnityEngine;

public class InfoPlayerLifeControl: MonoBehaviour
{
	private int totalTankPlayer;
	public int id=0;
	void Start(){
		transform.gameObject.renderer.sortingLayerName="child_map";		
	}

	void Update () {
		if(totalTankPlayer!=PlayerControl.totalTankPlayer && id==0){
			totalTankPlayer=PlayerControl.totalTankPlayer;
			TextMesh t=(TextMesh)gameObject.GetComponent(typeof(TextMesh));
			t.text="X "+totalTankPlayer;
		}
	}
}
