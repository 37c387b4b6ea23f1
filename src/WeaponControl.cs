using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An enemy tank's gun: sends its bullet prefab from the tank along the tank's heading, no more
/// often than the frequency and with no more of its bullets on the map than the total. A removed
/// bullet is only deactivated, so it is enabled again for a later shot.
/// </summary>
public class WeaponControl : BaseControl {
	public static bool canFire = true;
	public GameObject bullet;
	private List<GameObject> listBullet = new List<GameObject>();
	private float timeLastFire = float.MinValue;

	public void fireBullet(float frequencyBullet, int totalBullet, Vector3 position, Vector3 direction)
	{
		sendBullet(frequencyBullet, totalBullet, position, direction);
	}

	// True when a bullet left.
	protected bool sendBullet(float frequencyBullet, int totalBullet, Vector3 position, Vector3 direction)
	{
		if(Time.time - timeLastFire < frequencyBullet){
			return false;
		}
		GameObject shot = null;
		foreach(GameObject b in listBullet){
			if(!b.activeSelf){
				shot = b;
				break;
			}
		}
		if(shot == null){
			if(listBullet.Count >= totalBullet){
				return false;
			}
			shot = (GameObject)Instantiate(bullet);
			shot.SetActive(false);
			listBullet.Add(shot);
		}
		timeLastFire = Time.time;
		shot.transform.parent = transform.parent;
		shot.transform.localPosition = position;
		changeDirectionObjectGame(shot, direction);
		shot.SetActive(true);
		return true;
	}
}
