/*
 * Sets up a player tank as level 3, using level-3 stats and sprite. The PlayerModel is built
 * first, then the sprite and scale are set, and only then does the base Start run. Update just
 * forwards to the base.
 */
using UnityEngine;

public class PlayerTankLevel3Control : PlayerTankControl
{
    private void createPlayerObject()
    {
        // Because playerModel is static, assigning it here overwrites the model that all
        // PlayerTankControl instances share.
        PlayerTankControl.playerModel = new PlayerModel();

        PlayerTankControl.playerModel.DirectionMove = Vector3.up;
        PlayerTankControl.playerModel.Position = this.transform.position;
        PlayerTankControl.playerModel.TotalBullet = ConstCommon.totalBulletPerFireOfTankLevel3;
        PlayerTankControl.playerModel.SpeedMove = ConstCommon.speedTankLevel3;
        PlayerTankControl.playerModel.SpeedBullet = ConstCommon.speedBulletOfTank3;
        PlayerTankControl.playerModel.VerifiDestroyStone = ConstCommon.tankLevel3DeystroyStone;
        // Fire frequency uses the same constant as level 2, unlike the other values.
        PlayerTankControl.playerModel.FrequencyBullet = ConstCommon.frequencyFireOfTank;
        PlayerTankControl.playerModel.LevelTank = 3;
    }

    private void Start()
    {
        createPlayerObject();
        this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[46];
        this.transform.localScale = new Vector3(0.255f, 0.255f, 0f);
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }
}
