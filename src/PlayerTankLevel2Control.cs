/*
 * Sets up a player tank as level 2. Start sets its sprite and scale, builds a new PlayerModel from
 * the level-2 values in ConstCommon, and then runs the base Start. Update only forwards to the
 * base.
 */
using UnityEngine;

public class PlayerTankLevel2Control : PlayerTankControl
{
    private void createPlayerObject()
    {
        // playerModel is static, so this replaces the one model shared by every PlayerTankControl.
        PlayerTankControl.playerModel = new PlayerModel();

        PlayerTankControl.playerModel.DirectionMove = Vector3.up;
        // Position is read once, from where the object sits when Start runs.
        PlayerTankControl.playerModel.Position = this.transform.position;
        PlayerTankControl.playerModel.TotalBullet = ConstCommon.totalBulletPerFireOfTankLevel2;
        PlayerTankControl.playerModel.SpeedMove = ConstCommon.speedTankLevel2;
        PlayerTankControl.playerModel.SpeedBullet = ConstCommon.speedBulletOfTank2;
        PlayerTankControl.playerModel.VerifiDestroyStone = ConstCommon.tankLevel2DeystroyStone;
        PlayerTankControl.playerModel.FrequencyBullet = ConstCommon.frequencyFireOfTank;
        PlayerTankControl.playerModel.LevelTank = 2;
    }

    private void Start()
    {
        this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[45];
        this.transform.localScale = new Vector3(0.27f, 0.27f, 0f);
        createPlayerObject();
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }
}
