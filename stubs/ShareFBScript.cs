// Stand-in for the Facebook share component. It contacts nothing: HasConnection answers from a
// flag the host sets, and ShareFB prints the post it would send.
using UnityEngine;

public class ShareFBScript : MonoBehaviour
{
	public static bool connected;
	public string linkPicture;
	public string linkName;
	public string linkApp;
	public string linkDes;

	public bool HasConnection()
	{
		return connected;
	}

	public void ShareFB()
	{
		EngineLoop.output.WriteLine("share: " + linkName + " | " + linkPicture + " | " + linkApp + " | " + linkDes.Replace("\n", " "));
	}
}
