using UnityEngine;

/// <summary>
/// The player tank's values for its level, set by the level subclasses.
/// </summary>
public class PlayerModel {
	public Vector3 DirectionMove { get; set; }
	public Vector3 Position { get; set; }
	public int TotalBullet { get; set; }
	public float SpeedMove { get; set; }
	public float SpeedBullet { get; set; }
	public bool VerifiDestroyStone { get; set; }
	public float FrequencyBullet { get; set; }
	public bool PlayerProtected { get; set; }
	public int LevelTank { get; set; }
}
