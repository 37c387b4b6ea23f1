/*
 * Empty shared base, extending BaseControl, for the construction tile scripts.
 */
using UnityEngine;

public class ConstructionControl : BaseControl {
	
}
