using UnityEngine;

/// <summary>
/// An enemy tank's values, set when the tank is made.
/// </summary>
public class EnemyModel {
	public Vector3 Position { get; set; }
	public int ScoreEnemy { get; set; }
	public int TotalBullet { get; set; }
	public float SpeedMove { get; set; }
	public float SpeedBullet { get; set; }
	public bool VerifiDestroyStone { get; set; }
	public float FrequencyBullet { get; set; }
	public float TimeEnemyMoved { get; set; }
	public int SmartEnemy { get; set; }
}
