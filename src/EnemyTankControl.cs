/*
 * Handles one enemy tank: turning, floating score text, removal with a death effect, a random
 * power-up drop, and the effects when the tank touches an item. It shares state through static
 * fields of EnemyControl, PlayerControl, MapControl and ConstCommon rather than through
 * references. The static displayItem allows one dropped item at a time across all enemy tanks.
 */
using UnityEngine;
public class EnemyTankControl : BaseControl
{
	/// <summary>
	/// Set when randomItem creates an item; cleared here when an enemy touches one.
	/// </summary>
	public static bool displayItem = false;
	private Vector3 positionItem;
	public GameObject effectEnemyDie;
	public GameObject textScore;
	private GameObject parent;
	private GameObject itemGameObject;
	private GameObject itemRandom;
	public void changeDirection(Vector3 direction){
		changeDirectionObjectGame (this.gameObject, direction);
	}

	public void showTextScore(int score){
		GameObject obj = (GameObject) Instantiate (textScore);
		Vector3 positionTankEnemyDie = transform.localPosition;
		positionTankEnemyDie.z = 0;
		obj.transform.localPosition = positionTankEnemyDie;
		// The textScore prefab must carry a TextMesh; otherwise com is null and the next line
		// throws.
		TextMesh com = (TextMesh) obj.GetComponent(typeof(TextMesh));
		com.text = score.ToString();
		obj.transform.parent = this.transform.parent;
		Destroy (obj, 1.0f);
	}
	/// <summary>
	/// Lowers the count EnemyControl compares with maxEnemyView, which lets a new spawn start.
	/// Requires an object tagged ContainEnemy.
	/// </summary>
	public void removeEnemy(){
		parent = GameObject.FindGameObjectWithTag ("ContainEnemy");
		if (EnemyControl.arrayEnemyView.Count > 0) {
			EnemyControl.arrayEnemyView.RemoveAt(0);
		}
		GameObject obj = (GameObject)Instantiate (effectEnemyDie);
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = this.transform.localPosition;
		obj.transform.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void randomItem(GameObject itemProtected, GameObject itemBomp, GameObject itemBuild,
	                       GameObject itemClock, GameObject itemLife, GameObject itemStar, GameObject itemWeapon){
		// Gives 1 to 7, each with a 1 in 7 chance; an active eatBuild forces the life item.
		int i = Random.Range (1, 8);
		if (ConstCommon.eatBuild) {
			i = 5;
		}
		switch (i) {
		case 1:
			itemRandom = itemProtected;
			break;
		case 2:
			itemRandom = itemBomp;
			break;
		case 3:
			itemRandom = itemWeapon;
			break;
		case 4:
			itemRandom = itemClock;
			break;
		case 5:
			itemRandom = itemLife;
			break;
		case 6:
			itemRandom = itemStar;
			break;
		case 7:
			itemRandom = itemBuild;
			// eatBuild becomes true only if no item is shown, so later drops stay life items until
			// the flag is cleared, as EnemyControl.Awake does.
			ConstCommon.eatBuild = !displayItem;
			break;
		default:
			itemRandom = itemStar;
			break;
		}
		// While an item is already shown the choice is discarded.
		if (!displayItem) {
			itemGameObject = (GameObject)Instantiate (itemRandom);
			displayItem = true;
		}
	}
	public void enemyCollisionItem(Collider2D otherCollider){
		// Counts the tanks now on screen into totalEnemyGoToLevel4; EnemyControl holds spawning
		// until that counter reaches 0.
		if (otherCollider.gameObject.tag == "ItemProtected") {
			EnemyControl.totalEnemyGoToLevel4 = EnemyControl.arrayEnemyView.Count;
			EnemyControl.allEnemyGoToLevel4 = true;
			displayItem = false;
			Destroy (otherCollider.gameObject);

		} else if (otherCollider.gameObject.tag == "ItemBomp") {
			PlayerControl.tankPlayerDie = true;
			PlayerControl.tankPlayerShow = true;
			displayItem = false;
			Destroy(otherCollider.gameObject);

		} else if(otherCollider.gameObject.tag == "Item_Build"){
			// Strips only the outermost wall layer: the second stone layer if shown, else the
			// first stone layer, else the brick.
			if(MapControl.wallStone2Show){
				MapControl.wallStone2Show = false;
				MapControl.wallStone2 = false;
			} else if(MapControl.wallStoneShow){
				MapControl.wallStoneShow = false;
				MapControl.wallStone = false;
			} else {
				MapControl.wallBrickShow = false;
			}
			displayItem = false;
			Destroy (otherCollider.gameObject);
		} else if(otherCollider.gameObject.tag == "Item_clock"){
			PlayerControl.playerPause = true;
			ConstCommon.stopByClock = true;
			displayItem = false;
			Destroy (otherCollider.gameObject);
		}
	}
	public bool enemyCollisionEnemyAndPlayer(Collider2D otherCollider){
		// True only for the Enemy or Player tag.
		if (otherCollider.gameObject.tag == "Enemy" ||
			otherCollider.gameObject.tag == "Player") {
			return true;
		}
		return false;
	}
}
