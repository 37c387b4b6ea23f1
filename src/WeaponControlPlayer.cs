using UnityEngine;

/// <summary>
/// The player tank's gun: the enemy gun's rules, telling the tank whether a bullet left so it can
/// count the bullets on the map.
/// </summary>
public class WeaponControlPlayer : WeaponControl {

	public new bool fireBullet(float frequencyBullet, int totalBullet, Vector3 position, Vector3 direction)
	{
		return sendBullet(frequencyBullet, totalBullet, position, direction);
	}
}
