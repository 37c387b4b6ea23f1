/*
 * Side sensor that keeps the tank's listLeft in step with the blocking objects touching this
 * trigger. It inherits id and the Awake lookup of the parent's tank-control component, then uses
 * its own trigger handlers. These only add an object on entry and remove it on exit; they never
 * touch the collision flag or call RandomDirection. Since listLeft is the only state this class
 * changes, whatever reads that list sees how many recorded blockers are still in contact on this
 * side.
 */
using UnityEngine;

/// <summary>
/// Its Awake, OnTriggerEnter2D and OnTriggerExit2D hide the base class members of the same names,
/// so the base handlers that write listUp are not used for this object.
/// </summary>
public class IdentifyLeft : IdentifyConstruction {
	

	// Use this for initialization
	void Awake () {
		// This call is required because this Awake hides the base one. Without it no component
		// reference would be filled, and every trigger case would dereference a null field.
		base.Awake ();
	}
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	/// <summary>
	/// Unlike the base handler, this one has no collision flag check, so every contact with a
	/// listed tag is recorded whatever the tank's state.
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
				// Id selects the same component that Awake cached; an id with no case, such as 0,
				// records nothing.
				switch(id){
				case 1:
					// Each blocker on this side is recorded once.
					if(!script_1_1.listLeft.Contains(other.gameObject)){
						script_1_1.listLeft.Add(other.gameObject);
					}
					break;
				// Cases 2 to 16 repeat case 1 on their own component's listLeft.
				case 2:
					if(!script_1_2.listLeft.Contains(other.gameObject)){
						script_1_2.listLeft.Add(other.gameObject);
					}
					break;
				case 3:
					if(!script_1_3.listLeft.Contains(other.gameObject)){
						script_1_3.listLeft.Add(other.gameObject);
					}
					break;
				case 4:
					if(!script_1_4.listLeft.Contains(other.gameObject)){
						script_1_4.listLeft.Add(other.gameObject);
					}
					break;
				case 5:
					if(!script_2_1.listLeft.Contains(other.gameObject)){
						script_2_1.listLeft.Add(other.gameObject);
					}
					break;
				case 6:
					if(!script_2_2.listLeft.Contains(other.gameObject)){
						script_2_2.listLeft.Add(other.gameObject);
					}
					break;
				case 7:
					if(!script_2_3.listLeft.Contains(other.gameObject)){
						script_2_3.listLeft.Add(other.gameObject);
					}
					break;
				case 8:
					if(!script_2_4.listLeft.Contains(other.gameObject)){
						script_2_4.listLeft.Add(other.gameObject);
					}
					break;
				case 9:
					if(!script_3_1.listLeft.Contains(other.gameObject)){
						script_3_1.listLeft.Add(other.gameObject);
					}
					break;
				case 10:
					if(!script_3_2.listLeft.Contains(other.gameObject)){
						script_3_2.listLeft.Add(other.gameObject);
					}
					break;
				case 11:
					if(!script_3_3.listLeft.Contains(other.gameObject)){
						script_3_3.listLeft.Add(other.gameObject);
					}
					break;
				case 12:
					if(!script_3_4.listLeft.Contains(other.gameObject)){
						script_3_4.listLeft.Add(other.gameObject);
					}
					break;
				case 13:
					if(!script_4_1.listLeft.Contains(other.gameObject)){
						script_4_1.listLeft.Add(other.gameObject);
					}
					break;
				case 14:
					if(!script_4_2.listLeft.Contains(other.gameObject)){
						script_4_2.listLeft.Add(other.gameObject);
					}
					break;
				case 15:
					if(!script_4_3.listLeft.Contains(other.gameObject)){
						script_4_3.listLeft.Add(other.gameObject);
					}
					break;
				case 16:
					if(!script_4_4.listLeft.Contains(other.gameObject)){
						script_4_4.listLeft.Add(other.gameObject);
					}
					break;
				}
		}

	}
	
	/// <summary>
	/// Each exit of a listed tag removes the object that left, so a non-empty listLeft means a
	/// recorded blocker is still beside the tank.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		// The tag list matches the one on entry, so every object that can be added here can also
		// be removed.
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
			
				// For example, a stone and a brick enter and listLeft holds 2. When the stone
				// leaves it holds 1, and when the brick leaves it holds 0, so the side reads as
				// clear.
				switch(id){
				case 1:
					// The Count guard skips Remove on an empty list. Removing an object that is
					// not in the list returns false and leaves the list unchanged.
					if(script_1_1.listLeft.Count > 0){
					    script_1_1.listLeft.Remove(other.gameObject);  
					}
					break;
				// Cases 2 to 16 repeat this for their own component's listLeft.
				case 2:
					if(script_1_2.listLeft.Count > 0){
					    script_1_2.listLeft.Remove(other.gameObject);  
					}
					break;
				case 3:
					if(script_1_3.listLeft.Count > 0){
					    script_1_3.listLeft.Remove(other.gameObject);  
					}
					break;
				case 4:
					if(script_1_4.listLeft.Count > 0){
					    script_1_4.listLeft.Remove(other.gameObject);  
					}
					break;
				case 5:
					if(script_2_1.listLeft.Count > 0){
					    script_2_1.listLeft.Remove(other.gameObject);  
					}
					break;
				case 6:
					if(script_2_2.listLeft.Count > 0){
					    script_2_2.listLeft.Remove(other.gameObject);  
					}
					break;
				case 7:
					if(script_2_3.listLeft.Count > 0){
					    script_2_3.listLeft.Remove(other.gameObject);  
					}
					break;
				case 8:
					if(script_2_4.listLeft.Count > 0){
					    script_2_4.listLeft.Remove(other.gameObject);  
					}
					break;
				case 9:
					if(script_3_1.listLeft.Count > 0){
					    script_3_1.listLeft.Remove(other.gameObject);  
					}
					break;
				case 10:
					if(script_3_2.listLeft.Count > 0){
					    script_3_2.listLeft.Remove(other.gameObject);  
					}
					break;
				case 11:
					if(script_3_3.listLeft.Count > 0){
						script_3_3.listLeft.Remove(other.gameObject);
					}
					break;
				case 12:
					if(script_3_4.listLeft.Count > 0){
					    script_3_4.listLeft.Remove(other.gameObject);  
					}
					break;
				case 13:
					if(script_4_1.listLeft.Count > 0){
					    script_4_1.listLeft.Remove(other.gameObject);  
					}
					break;
				case 14:
					if(script_4_2.listLeft.Count > 0){
					    script_4_2.listLeft.Remove(other.gameObject);  
					}
					break;
				case 15:
					if(script_4_3.listLeft.Count > 0){
					    script_4_3.listLeft.Remove(other.gameObject);  
					}
					break;
				case 16:
					if(script_4_4.listLeft.Count > 0){
					    script_4_4.listLeft.Remove(other.gameObject);  
					}
					break;
				}
		} 

	}
	
}
