using UnityEngine;

/// <summary>
/// Level 1 player tank; it must build playerModel before base.Start reads it.
/// </summary>
public class PlayerTankLevel1Control : PlayerTankControl 
{
	
	#region FUNCTION UNITY
	void createPlayerObject()
	{
		PlayerTankControl.playerModel = new PlayerModel();
		PlayerTankControl.playerModel.DirectionMove = Vector3.up;
		PlayerTankControl.playerModel.Position = transform.position;
		PlayerTankControl.playerModel.TotalBullet = 1;
		PlayerTankControl.playerModel.SpeedMove = 0.35f;
		PlayerTankControl.playerModel.SpeedBullet = 0.35f;
		PlayerTankControl.playerModel.VerifiDestroyStone = false;
		PlayerTankControl.playerModel.FrequencyBullet = 0.05f;
		// Starts shielded; PlayerTankControl.Start overrides this with PlayerControl.useProtected.
		PlayerTankControl.playerModel.PlayerProtected = true;
		PlayerTankControl.playerModel.LevelTank = 1;	
	}
	void Start () 
	{
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[44];
		createPlayerObject();
		
		base.Start();
		
		
	}
	void Update()
	{
		base.Update();
	}
	
	#endregion
	
}
