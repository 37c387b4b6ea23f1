using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the game's sprites once, in index order, for the scripts that pick them by number.
/// </summary>
public class loadSprite : MonoBehaviour {
	public static List<Sprite> listSprite;

	void Awake () {
		if(listSprite == null){
			listSprite = new List<Sprite>();
			foreach(Object sprite in Resources.LoadAll("Sprites", typeof(Sprite))){
				listSprite.Add((Sprite)sprite);
			}
		}
	}
}
