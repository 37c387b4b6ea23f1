/*
 * Forces a 90 fps target, switches off vSync and anti-aliasing, sets shadow limits for quality
 * levels 0 and 5, and keeps the screen awake. Update puts the target back if anything lowers it.
 */
using UnityEngine;

public class FixFps : MonoBehaviour {
	private BoxCollider2D boxCollider;

	// Use this for initialization
	void Awake () {
		Application.targetFrameRate = 90;
		// With vSync on, Unity ignores targetFrameRate, so vSyncCount must be 0 for the 90 fps
		// target to apply.
		QualitySettings.vSyncCount = 0;
		QualitySettings.antiAliasing = 0;
		
		if (QualitySettings.GetQualityLevel () == 0) {
			QualitySettings.shadowCascades = 0;
			QualitySettings.shadowDistance = 15f;
		} else if (QualitySettings.GetQualityLevel () == 5) {
			QualitySettings.shadowCascades = 2;
			QualitySettings.shadowDistance = 70f;
		}
				
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.targetFrameRate < 90) {
			Application.targetFrameRate = 90;
		}
	}
}
