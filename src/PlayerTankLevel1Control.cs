/*
 * Sets up the level-1 player tank: it picks its sprite, gives the shared PlayerModel fresh level-1
 * values from ConstCommon, then runs the common PlayerTankControl start and per-frame logic.
 */
using UnityEngine;

public class PlayerTankLevel1Control : PlayerTankControl 
{
	
	#region FUNCTION UNITY
	void createPlayerObject()
	{
		PlayerTankControl.playerModel = new PlayerModel();
		PlayerTankControl.playerModel.DirectionMove = Vector3.up;
		PlayerTankControl.playerModel.Position = transform.position;
		PlayerTankControl.playerModel.TotalBullet = ConstCommon.totalBulletPerFireOfTankLevel1;
		PlayerTankControl.playerModel.SpeedMove = ConstCommon.speedTankLevel1;
		PlayerTankControl.playerModel.SpeedBullet = ConstCommon.speedBulletOfTank;
		PlayerTankControl.playerModel.VerifiDestroyStone = ConstCommon.tankLevel1DeystroyStone;
		PlayerTankControl.playerModel.FrequencyBullet = ConstCommon.frequencyFireOfTank;
		PlayerTankControl.playerModel.PlayerProtected = true;
		PlayerTankControl.playerModel.LevelTank = 1;	
	}
	void Start () 
	{
		GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[44];
		createPlayerObject();
		
		// Must come after createPlayerObject, because base Start writes to playerModel; it also
		// replaces the shield flag set here with PlayerControl.useProtected.
		base.Start();
		
		
	}
	void Update()
	{
		base.Update();
	}
	
	#endregion
	
}
