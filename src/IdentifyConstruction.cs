/*
 * Acts as a trigger sensor on a child object of an enemy tank and records blocking objects in that
 * tank's listUp. Awake uses id to pick the one tank-control component on the parent that this
 * sensor serves, and both trigger handlers switch on the same id to reach it. When an object with
 * a listed tag enters while the tank's collision flag is clear, the handler adds the object, sets
 * the flag and asks the tank for a random direction. When the object leaves, the handler removes
 * it. IdentifyLeft and IdentifyRight reuse id and Awake but fill their own side lists instead.
 */
using UnityEngine;

/// <summary>
/// Subclasses keep the id field and the cached component references but declare their own trigger
/// handlers with the same names.
/// </summary>
public class IdentifyConstruction : MonoBehaviour {
	/// <summary>
	/// Set in the Inspector before Awake runs. Ids 1 to 16 map to tank type and level as id = 4 ×
	/// (type − 1) + level. For example, id 7 is type 2, level 3, which is served by script_2_3.
	/// </summary>
	public int id;
	
	/// <summary>
	/// Awake fills only the field that matches id. The other fields keep whatever the Inspector
	/// holds.
	/// </summary>
	public EnemyTankType1Level1Control script_1_1;
	public EnemyTankType1Level2Control script_1_2;
	public EnemyTankType1Level3Control script_1_3;
	public EnemyTankType1Level4Control script_1_4;
	public EnemyTankType2Level1Control script_2_1;
	public EnemyTankType2Level2Control script_2_2;
	public EnemyTankType2Level3Control script_2_3;
	public EnemyTankType2Level4Control script_2_4;
	public EnemyTankType3Level1Control script_3_1;
	public EnemyTankType3Level2Control script_3_2;
	public EnemyTankType3Level3Control script_3_3;
	public EnemyTankType3Level4Control script_3_4;
	public EnemyTankType4Level1Control script_4_1;
	public EnemyTankType4Level2Control script_4_2;
	public EnemyTankType4Level3Control script_4_3;
	public EnemyTankType4Level4Control script_4_4;
	public EnemyTankType5Level1Control script_5_1;
	public EnemyTankType5Level2Control script_5_2;
	public EnemyTankType5Level3Control script_5_3;
	public EnemyTankType5Level4Control script_5_4;
	
	// Use this for initialization
	public void Awake () {
		// The component is read from the parent, so the sensor must sit under the tank object.
		// With no parent, transform.parent is null and this throws. If the parent lacks the
		// matching component, the field stays null and the first tagged contact throws in the
		// trigger handlers.
		switch(id){
		case 1:
			script_1_1 = transform.parent.GetComponent<EnemyTankType1Level1Control>();
			break;
		case 2:
			script_1_2 = transform.parent.GetComponent<EnemyTankType1Level2Control>();
			break;
		case 3:
			script_1_3 = transform.parent.GetComponent<EnemyTankType1Level3Control>();
			break;
		case 4:
			script_1_4 = transform.parent.GetComponent<EnemyTankType1Level4Control>();
			break;
		case 5:
			script_2_1 = transform.parent.GetComponent<EnemyTankType2Level1Control>();
			break;
		case 6:
			script_2_2 = transform.parent.GetComponent<EnemyTankType2Level2Control>();
			break;
		case 7:
			script_2_3 = transform.parent.GetComponent<EnemyTankType2Level3Control>();
			break;
		case 8:
			script_2_4 = transform.parent.GetComponent<EnemyTankType2Level4Control>();
			break;
		case 9:
			script_3_1 = transform.parent.GetComponent<EnemyTankType3Level1Control>();
			break;
		case 10:
			script_3_2 = transform.parent.GetComponent<EnemyTankType3Level2Control>();
			break;
		case 11:
			script_3_3 = transform.parent.GetComponent<EnemyTankType3Level3Control>();
			break;
		case 12:
			script_3_4 = transform.parent.GetComponent<EnemyTankType3Level4Control>();
			break;
		case 13:
			script_4_1 = transform.parent.GetComponent<EnemyTankType4Level1Control>();
			break;
		case 14:
			script_4_2 = transform.parent.GetComponent<EnemyTankType4Level2Control>();
			break;
		case 15:
			script_4_3 = transform.parent.GetComponent<EnemyTankType4Level3Control>();
			break;
		case 16:
			script_4_4 = transform.parent.GetComponent<EnemyTankType4Level4Control>();
			break;
		case 17:
			script_4_1 = transform.parent.GetComponent<EnemyTankType4Level1Control>();
			break;
		}
	}
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	/// <summary>
	/// Runs when another 2D collider enters this trigger. Only objects whose tag is in the list
	/// below affect the tank; every other tag is ignored.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.CompareTag ("construction_stone") || 
			other.gameObject.CompareTag ("border") || 
			other.gameObject.CompareTag ("construction_brick") || 
			other.gameObject.CompareTag ("Enemylv_1") || 
			other.gameObject.CompareTag ("Enemylv_2") || 
			other.gameObject.CompareTag ("Enemylv_3") || 
			other.gameObject.CompareTag ("Enemylv_4") || 
			other.gameObject.CompareTag ("identifyConstruction") || 
		    other.gameObject.CompareTag ("border") || 
		    other.gameObject.CompareTag ("construction_water") || 
			other.gameObject.CompareTag ("construction_brick_wall") || 
			other.gameObject.CompareTag ("construction_stone_wall") || 
			other.gameObject.CompareTag ("Player") || 
			other.gameObject.CompareTag ("construction_boss")) {
				// An id with no case here, such as 0, leaves the contact unrecorded and the tank
				// untouched.
				switch(id){
				case 1:
					// The collision flag gates the whole block. While the flag is set, new
					// contacts are neither recorded nor cause another direction change, so only
					// the first contact after the flag clears calls RandomDirection. Nothing in
					// this class clears the flag.
					if(!script_1_1.collision){
						// Each contact is recorded once, and only its own exit removes it.
						if(!script_1_1.listUp.Contains(other.gameObject)){
							script_1_1.listUp.Add(other.gameObject);
						}
						// The flag is set before RandomDirection is called, so the tank already
						// counts as colliding while it picks the new direction.
						script_1_1.collision = true;
						script_1_1.RandomDirection();
					}
					break;
				// Cases 2 to 16 repeat case 1 on the component for their own type and level; only
				// the field differs.
				case 2:
					if(!script_1_2.collision){
						if(!script_1_2.listUp.Contains(other.gameObject)){
							script_1_2.listUp.Add(other.gameObject);
						}
						script_1_2.collision = true;
						script_1_2.RandomDirection();
					}
					break;
				case 3:
					if(!script_1_3.collision){
						if(!script_1_3.listUp.Contains(other.gameObject)){
							script_1_3.listUp.Add(other.gameObject);
						}
						script_1_3.collision = true;
						script_1_3.RandomDirection();
					}
					break;
				case 4:
					if(!script_1_4.collision){
						if(!script_1_4.listUp.Contains(other.gameObject)){
							script_1_4.listUp.Add(other.gameObject);
						}
						script_1_4.collision = true;
						script_1_4.RandomDirection();
					}
					break;
				case 5:
					if(!script_2_1.collision){
						if(!script_2_1.listUp.Contains(other.gameObject)){
							script_2_1.listUp.Add(other.gameObject);
						}
						script_2_1.collision = true;
						script_2_1.RandomDirection();
					}
					break;
				case 6:
					if(!script_2_2.collision){
						if(!script_2_2.listUp.Contains(other.gameObject)){
							script_2_2.listUp.Add(other.gameObject);
						}
						script_2_2.collision = true;
						script_2_2.RandomDirection();
					}
					break;
				case 7:
					if(!script_2_3.collision){
						if(!script_2_3.listUp.Contains(other.gameObject)){
							script_2_3.listUp.Add(other.gameObject);
						}
						script_2_3.collision = true;
						script_2_3.RandomDirection();
					}		
					break;
				case 8:
					if(!script_2_4.collision){
						if(!script_2_4.listUp.Contains(other.gameObject)){
							script_2_4.listUp.Add(other.gameObject);
						}
						script_2_4.collision = true;
						script_2_4.RandomDirection();
					}
					break;
				case 9:
					if(!script_3_1.collision){
						if(!script_3_1.listUp.Contains(other.gameObject)){
							script_3_1.listUp.Add(other.gameObject);
						}
						script_3_1.collision = true;
						script_3_1.RandomDirection();
					}
					break;
				case 10:
					if(!script_3_2.collision){
						if(!script_3_2.listUp.Contains(other.gameObject)){
							script_3_2.listUp.Add(other.gameObject);
						}
						script_3_2.collision = true;
						script_3_2.RandomDirection();
					}
					break;
				case 11:
					if(!script_3_3.collision){
						if(!script_3_3.listUp.Contains(other.gameObject)){
							script_3_3.listUp.Add(other.gameObject);
						}
						script_3_3.collision = true;
						script_3_3.RandomDirection();
					}
					break;
				case 12:
					if(!script_3_4.collision){
						if(!script_3_4.listUp.Contains(other.gameObject)){
							script_3_4.listUp.Add(other.gameObject);
						}
						script_3_4.collision = true;
						script_3_4.RandomDirection();
					}
					break;
				case 13:
					if(!script_4_1.collision){
						if(!script_4_1.listUp.Contains(other.gameObject)){
							script_4_1.listUp.Add(other.gameObject);
						}
						script_4_1.collision = true;
						script_4_1.RandomDirection();
					}
					break;
				case 14:
					if(!script_4_2.collision){
						if(!script_4_2.listUp.Contains(other.gameObject)){
							script_4_2.listUp.Add(other.gameObject);
						}
						script_4_2.collision = true;
						script_4_2.RandomDirection();
					}
					break;
				case 15:
					if(!script_4_3.collision){
						if(!script_4_3.listUp.Contains(other.gameObject)){
							script_4_3.listUp.Add(other.gameObject);
						}
						script_4_3.collision = true;
						script_4_3.RandomDirection();
					}
					break;
				case 16:
					if(!script_4_4.collision){
						if(!script_4_4.listUp.Contains(other.gameObject)){
							script_4_4.listUp.Add(other.gameObject);
						}
						script_4_4.collision = true;
						script_4_4.RandomDirection();
					}
					break;
				}
		}
	}
	
	/// <summary>
	/// Each exit removes the object that left, so the list holds the recorded blockers still
	/// ahead.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		// Uses the same tag list as entry, so any object that could have been added is also
		// checked on exit.
		if (other.gameObject.CompareTag ("construction_stone") || 
			other.gameObject.CompareTag ("border") || 
			other.gameObject.CompareTag ("construction_brick") || 
			other.gameObject.CompareTag ("Enemylv_1") || 
			other.gameObject.CompareTag ("Enemylv_2") || 
			other.gameObject.CompareTag ("Enemylv_3") || 
			other.gameObject.CompareTag ("Enemylv_4") || 
			other.gameObject.CompareTag ("identifyConstruction") || 
		    other.gameObject.CompareTag ("border") || 
		    other.gameObject.CompareTag ("construction_water") || 
			other.gameObject.CompareTag ("construction_brick_wall") || 
			other.gameObject.CompareTag ("construction_stone_wall") || 
			other.gameObject.CompareTag ("Player") || 
			other.gameObject.CompareTag ("construction_boss")) {
				// Removal does not look at the collision flag, so objects leave listUp even while
				// the tank is still flagged.
				switch(id){
				case 1:
					// The Count guard only skips Remove on an empty list. Removing an object that
					// was never added, such as one that entered while the flag was set, returns
					// false and changes nothing.
					if(script_1_1.listUp.Count > 0){
					    script_1_1.listUp.Remove(other.gameObject);  
					}
					break;
				// Cases 2 to 16 repeat case 1 on their own component's listUp.
				case 2:
					if(script_1_2.listUp.Count > 0){
					    script_1_2.listUp.Remove(other.gameObject);  
					}
					break;
				case 3:
					if(script_1_3.listUp.Count > 0){
					    script_1_3.listUp.Remove(other.gameObject);  
					}
					break;
				case 4:
					if(script_1_4.listUp.Count > 0){
					    script_1_4.listUp.Remove(other.gameObject);  
					}
					break;
				case 5:
					if(script_2_1.listUp.Count > 0){
					    script_2_1.listUp.Remove(other.gameObject);  
					}
					break;
				case 6:
					if(script_2_2.listUp.Count > 0){
					    script_2_2.listUp.Remove(other.gameObject);  
					}
					break;
				case 7:
					if(script_2_3.listUp.Count > 0){
					    script_2_3.listUp.Remove(other.gameObject);  
					}
					break;
				case 8:
					if(script_2_4.listUp.Count > 0){
					    script_2_4.listUp.Remove(other.gameObject);  
					}
					break;
				case 9:
					if(script_3_1.listUp.Count > 0){
					    script_3_1.listUp.Remove(other.gameObject);  
					}
					break;
				case 10:
					if(script_3_2.listUp.Count > 0){
					    script_3_2.listUp.Remove(other.gameObject);  
					}
					break;
				case 11:
					if(script_3_3.listUp.Count > 0){
						script_3_3.listUp.Remove(other.gameObject);
					}
					break;
				case 12:
					if(script_3_4.listUp.Count > 0){
					    script_3_4.listUp.Remove(other.gameObject);  
					}
					break;
				case 13:
					if(script_4_1.listUp.Count > 0){
					    script_4_1.listUp.Remove(other.gameObject);  
					}
					break;
				case 14:
					if(script_4_2.listUp.Count > 0){
					    script_4_2.listUp.Remove(other.gameObject);  
					}
					break;
				case 15:
					if(script_4_3.listUp.Count > 0){
					    script_4_3.listUp.Remove(other.gameObject);  
					}
					break;
				case 16:
					if(script_4_4.listUp.Count > 0){
					    script_4_4.listUp.Remove(other.gameObject);  
					}
					break;
                }
		}
		
	}
	
}
