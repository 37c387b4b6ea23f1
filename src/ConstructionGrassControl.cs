using UnityEngine;

/// <summary>
/// Keeps whatever sprite the prefab already has.
/// </summary>
public class ConstructionGrassControl : ConstructionControl {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
