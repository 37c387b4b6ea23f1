using UnityEngine;

public class PlayerTankLevel2Control : PlayerTankControl
{
    private void createPlayerObject()
    {
        // playerModel is static, so this replaces whatever model any other player tank set up
        // before.
        PlayerTankControl.playerModel = new PlayerModel();

        PlayerTankControl.playerModel.DirectionMove = Vector3.up;
        PlayerTankControl.playerModel.Position = this.transform.position;
        PlayerTankControl.playerModel.TotalBullet = 2;
        PlayerTankControl.playerModel.SpeedMove = 0.35F;
        PlayerTankControl.playerModel.SpeedBullet = 0.85F;
        PlayerTankControl.playerModel.VerifiDestroyStone = false;
        PlayerTankControl.playerModel.FrequencyBullet = 0.05F;
        PlayerTankControl.playerModel.LevelTank = 2;
    }

    private void Start()
    {
        this.GetComponent<SpriteRenderer>().sprite = loadSprite.listSprite[45];
        this.transform.localScale = new Vector3(0.27f, 0.27f, 0f);
        // The model is built before base.Start, so it already exists when the shared start-up
        // runs.
        createPlayerObject();
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }
}
