using UnityEngine;

/// <summary>
/// Base of the game's moving parts: moves an object along a heading and turns it, with the headings
/// stored as the z rotation of ConstCommon (up 0, left 90, down 180, right 270).
/// </summary>
public class BaseControl : MonoBehaviour {

	// Moves the object speed units along direction in its parent's frame, once per call.
	public void moveObjectGame(GameObject objectGame, float speed, Vector3 direction)
	{
		objectGame.transform.localPosition += direction * speed;
	}

	// The heading this object faces, read from its z rotation.
	public Vector3 getDirectionGameObject()
	{
		switch((int)(transform.localEulerAngles.z + 0.5f) % 360){
		case (int)ConstCommon.angleLeft: return Vector3.left;
		case (int)ConstCommon.angleDown: return Vector3.down;
		case (int)ConstCommon.angleRight: return Vector3.right;
		}
		return Vector3.up;
	}

	public void changeDirectionObjectGame(GameObject objectGame, Vector3 direction)
	{
		float angle = ConstCommon.angleUp;
		if(direction == Vector3.left){
			angle = ConstCommon.angleLeft;
		}else if(direction == Vector3.down){
			angle = ConstCommon.angleDown;
		}else if(direction == Vector3.right){
			angle = ConstCommon.angleRight;
		}
		objectGame.transform.localEulerAngles = new Vector3(0, 0, angle);
	}
}
