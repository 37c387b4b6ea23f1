/*
 * Side sensor for the tank's listRight, built the same way as IdentifyLeft. It inherits id and the
 * Awake lookup of the parent's tank-control component, then uses its own trigger handlers. These
 * add an object on entry and remove it on exit, without touching the collision flag or calling
 * RandomDirection. Entry and exit test different tag lists, so not every object whose exit passes
 * the test was ever recorded.
 */
using UnityEngine;

/// <summary>
/// Hides the base class's Awake and trigger handlers with its own members of the same names.
/// </summary>
public class IdentifyRight : IdentifyConstruction {


	// Use this for initialization
	void Awake () {
		// This call is required because this Awake hides the base one. Without it no component
		// field is filled, and the first recorded contact dereferences null.
		base.Awake ();
	}
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	/// <summary>
	/// The entry tag list here is shorter than the exit list below. Brick walls, stone walls and
	/// the player are not recorded on entry, so their exits find nothing to remove.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		
		// Ten distinct tags pass this test; an object with any other tag never reaches listRight.
		if (other.gameObject.CompareTag ("construction_stone") || 
			other.gameObject.CompareTag ("construction_brick") || 
			other.gameObject.CompareTag ("Enemylv_1") || 
			other.gameObject.CompareTag ("Enemylv_2") || 
			other.gameObject.CompareTag ("Enemylv_3") || 
			other.gameObject.CompareTag ("Enemylv_4") || 
			other.gameObject.CompareTag ("identifyConstruction") || 
		    other.gameObject.CompareTag ("border") || 
		    other.gameObject.CompareTag ("construction_water") || 
			other.gameObject.CompareTag ("construction_boss")) {
			
				// There is no collision flag check here, so every contact with a passing tag is
				// recorded whatever the tank's flag holds.
				switch(id){
				case 1:
					// Each blocker is recorded once, the same as on the other sensors.
					if(!script_1_1.listRight.Contains(other.gameObject)){
						script_1_1.listRight.Add(other.gameObject);
					}
					break;
				// Cases 2 to 16 repeat case 1 on their own component's listRight; an id with no
				// case records nothing.
				case 2:
					if(!script_1_2.listRight.Contains(other.gameObject)){
						script_1_2.listRight.Add(other.gameObject);
					}
					break;
				case 3:
					if(!script_1_3.listRight.Contains(other.gameObject)){
						script_1_3.listRight.Add(other.gameObject);
					}
					break;
				case 4:
					if(!script_1_4.listRight.Contains(other.gameObject)){
						script_1_4.listRight.Add(other.gameObject);
					}
					break;
				case 5:
					if(!script_2_1.listRight.Contains(other.gameObject)){
						script_2_1.listRight.Add(other.gameObject);
					}
					break;
				case 6:
					if(!script_2_2.listRight.Contains(other.gameObject)){
						script_2_2.listRight.Add(other.gameObject);
					}
					break;
				case 7:
					if(!script_2_3.listRight.Contains(other.gameObject)){
						script_2_3.listRight.Add(other.gameObject);
					}
					break;
				case 8:
					if(!script_2_4.listRight.Contains(other.gameObject)){
						script_2_4.listRight.Add(other.gameObject);
					}
					break;
				case 9:
					if(!script_3_1.listRight.Contains(other.gameObject)){
						script_3_1.listRight.Add(other.gameObject);
					}
					break;
				case 10:
					if(!script_3_2.listRight.Contains(other.gameObject)){
						script_3_2.listRight.Add(other.gameObject);
					}
					break;
				case 11:
					if(!script_3_3.listRight.Contains(other.gameObject)){
						script_3_3.listRight.Add(other.gameObject);
					}
					break;
				case 12:
					if(!script_3_4.listRight.Contains(other.gameObject)){
						script_3_4.listRight.Add(other.gameObject);
					}
					break;
				case 13:
					if(!script_4_1.listRight.Contains(other.gameObject)){
						script_4_1.listRight.Add(other.gameObject);
					}
					break;
				case 14:
					if(!script_4_2.listRight.Contains(other.gameObject)){
						script_4_2.listRight.Add(other.gameObject);
					}
					break;
				case 15:
					if(!script_4_3.listRight.Contains(other.gameObject)){
						script_4_3.listRight.Add(other.gameObject);
					}
					break;
				case 16:
					if(!script_4_4.listRight.Contains(other.gameObject)){
						script_4_4.listRight.Add(other.gameObject);
					}
					break;
				}
		}
	}
	
	/// <summary>
	/// Each exit removes the object that left, so the list holds the recorded blockers still
	/// inside.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		// Removal is keyed on the object, not the tag, so an object whose exit passes this test is
		// dropped only if entry had added it.
		if (other.gameObject.CompareTag ("construction_stone") || 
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
			
				switch(id){
				// For example, an object tagged Enemylv_2 and the border touch and listRight holds
				// 2. When the tank drives off it holds 1, and when the border contact ends it
				// holds 0.
				case 1:
					// The Count guard skips Remove on an empty list. Removing an absent object
					// returns false and leaves the list as it was.
					if(script_1_1.listRight.Count > 0){
						script_1_1.listRight.Remove(other.gameObject);  
					}
					break;
				case 2:
					// Cases 2 to 16 repeat this for their own component's listRight.
					if(script_1_2.listRight.Count > 0){
						script_1_2.listRight.Remove(other.gameObject);  
					}
					break;
				case 3:
					if(script_1_3.listRight.Count > 0){
						script_1_3.listRight.Remove(other.gameObject);  
					}
					break;
				case 4:
					if(script_1_4.listRight.Count > 0){
						script_1_4.listRight.Remove(other.gameObject);  
					}
					break;
				case 5:
					if(script_2_1.listRight.Count > 0){
						script_2_1.listRight.Remove(other.gameObject);  
					}
					break;
				case 6:
					if(script_2_2.listRight.Count > 0){
						script_2_2.listRight.Remove(other.gameObject);  
					}
					break;
				case 7:
					if(script_2_3.listRight.Count > 0){
						script_2_3.listRight.Remove(other.gameObject);  
					}
					break;
				case 8:
					if(script_2_4.listRight.Count > 0){
						script_2_4.listRight.Remove(other.gameObject);  
					}
					break;
				case 9:
					if(script_3_1.listRight.Count > 0){
						script_3_1.listRight.Remove(other.gameObject);  
					}
					break;
				case 10:
					if(script_3_2.listRight.Count > 0){
						script_3_2.listRight.Remove(other.gameObject);  
					}
					break;
				case 11:
					if(script_3_3.listRight.Count > 0){
						script_3_3.listRight.Remove(other.gameObject);
					}
					break;
				case 12:
					if(script_3_4.listRight.Count > 0){
						script_3_4.listRight.Remove(other.gameObject);  
					}
					break;
				case 13:
					if(script_4_1.listRight.Count > 0){
						script_4_1.listRight.Remove(other.gameObject);  
					}
					break;
				case 14:
					if(script_4_2.listRight.Count > 0){
						script_4_2.listRight.Remove(other.gameObject);  
					}
					break;
				case 15:
					if(script_4_3.listRight.Count > 0){
						script_4_3.listRight.Remove(other.gameObject);  
					}
					break;
				case 16:
					if(script_4_4.listRight.Count > 0){
						script_4_4.listRight.Remove(other.gameObject);  
					}
					break;
				}
		}
		
	}
	
}
