/*
 * Shows, on this object's TextMesh, how many enemy tanks are in one of four shared static lists,
 * picked by id. Other code fills the lists. Update only polls the chosen count each frame and
 * rewrites the text when it differs from the last value shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class InfoLifeEnemyControl: MonoBehaviour
{
	/// <summary>
	/// These lists are shared by every instance. Each Awake replaces all four with empty lists, so
	/// anything added before that Awake is dropped.
	/// </summary>
	public static List<GameObject> listTankLevel1;
	public static List<GameObject> listTankLevel2;
	public static List<GameObject> listTankLevel3;
	public static List<GameObject> listTankLevel4;
	/// <summary>
	/// Holds the last count written. Because it starts at 0, an empty list never triggers a write
	/// and the text keeps its initial value.
	/// </summary>
	private int totalEnemy=0;
	public int id=0;
	private TextMesh t;
	
	void Awake(){
		listTankLevel1=new List<GameObject>();			
		listTankLevel2=new List<GameObject>();
		listTankLevel3=new List<GameObject>();			
		listTankLevel4=new List<GameObject>();
		t=(TextMesh)gameObject.GetComponent(typeof(TextMesh));
	}
	void Start(){

		transform.gameObject.renderer.sortingLayerName="child_map";		
	}
	
	void Update () {
		// An id outside 1 to 4, including the default 0, never writes text. A two-digit count gets
		// a space between its digits, so 12 shows as "1 2".
		switch(id){
		case 1:
			if(totalEnemy!=listTankLevel1.Count){
				totalEnemy=listTankLevel1.Count;
				string numberString=totalEnemy.ToString();
				if(numberString.Length>1){
					string str1=numberString.Substring(0,1);
					string str2=numberString.Substring(1,1);					
					t.text=str1+" "+str2;
				}else{
					t.text=numberString; 
				}
			}			
			break;
		case 2:
			if(totalEnemy!=listTankLevel2.Count){
				totalEnemy=listTankLevel2.Count;	
				string numberString=totalEnemy.ToString();
				if(numberString.Length>1){
					string str1=numberString.Substring(0,1);
					string str2=numberString.Substring(1,1);					
					t.text=str1+" "+str2;
				}else{
					t.text=numberString; 
				}			
			}			
			break;
		case 3:
			if(totalEnemy!=listTankLevel3.Count){
				totalEnemy=listTankLevel3.Count;
				string numberString=totalEnemy.ToString();
				if(numberString.Length>1){
					string str1=numberString.Substring(0,1);
					string str2=numberString.Substring(1,1);					
					t.text=str1+" "+str2;
				}else{
					t.text=numberString; 
				}				
			}			
			break;
		case 4:
			if(totalEnemy!=listTankLevel4.Count){
				totalEnemy=listTankLevel4.Count;
				string numberString=totalEnemy.ToString();
				if(numberString.Length>1){
					string str1=numberString.Substring(0,1);
					string str2=numberString.Substring(1,1);					
					t.text=str1+" "+str2;
				}else{
					t.text=numberString; 
				}			
			}			
			break;
		}
	}
}
