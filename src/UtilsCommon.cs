/*
 * Static helpers for 3D text, scaling and map loading. The scale helpers build on the fixed factor
 * from getScale: getScaleGameObject divides it by the object's rendered height, and getScaleScreen
 * widens it by the screen width against ConstCommon.tagetScreenWidth. readFileMap turns a map text
 * from Resources into a grid of one-character strings.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class UtilsCommon {
	
	public UtilsCommon ()
	{
	}
	
	public static void setTextFor3DText (GameObject objectText, string text)
	{
		TextMesh textMesh = (TextMesh) objectText.GetComponent (typeof(TextMesh));
		textMesh.text = text;
	}
	
	public static float getSizePerUnit ()
	{
		return (Screen.height / ConstCommon.totalRowOfScreen);
	}
	public static Vector3 getScaleGameObject (GameObject objectCheck, float scaleDefault)
	{
		float sizeObjectOfNow = objectCheck.transform.renderer.bounds.size.y;
		// For example, a rendered height of 2 with scaleDefault 1 gives x and y of about 2.708,
		// and z is then forced to 1.
		Vector3 scaleNeed = scaleDefault * getScale() * (1 / sizeObjectOfNow);
		scaleNeed.z = 1;
		return scaleNeed;
	}
	
	public static Vector3 getScale ()
	{
		return new Vector3(5.4166665f, 5.4166665f, 1);
	}
	
	public static Vector3 getScaleScreen ()
	{
		Vector3 v3 = getScale();
		//scale with width
		v3.x = v3.x * 1.5f * (Screen.width / ConstCommon.tagetScreenWidth);
		return v3;
	}
	
	public static Vector3 getAxis ()
	{
		Vector3 v3 = new Vector3 (0, ConstCommon.totalRowOfScreen, 0);
		float sizePerUnit = (float)Screen.height / ConstCommon.totalRowOfScreen;
		// Visible width in units when the screen height spans totalRowOfScreen units, e.g. 1040x520
		// gives 20 px per unit and x = 52.
		v3.x = Screen.width / sizePerUnit;
		return v3;
	}
	
	/**
	 * Return data for file map
	 *
	 */
	public static string[][] readFileMap (string nameFile)
	{
		
		TextAsset mapContent = (TextAsset)Resources.Load ("Map/" + nameFile, typeof(TextAsset));
		string strMap = mapContent.text.Trim ();
		// Rows are split only on CRLF, and each row keeps its own length, so the grid can be
		// jagged: "ab\r\nc" gives [["a","b"],["c"]].
		string[] strMapLines = Regex.Split (strMap, "\r\n");
		int mapMaxRow = strMapLines.Length;
		string[][] mapContentData = new string[mapMaxRow] [];
		for (int i = 0; i < mapMaxRow; i++) {
			char[] lineChars = strMapLines[i].ToCharArray ();
			int maxCols = lineChars.Length;
			mapContentData[i] = new string[maxCols];
			for (int j = 0; j < maxCols; j++) {
				mapContentData[i] [j] = new string (lineChars[j], 1);
			}
		}
		return mapContentData;
	}
}
