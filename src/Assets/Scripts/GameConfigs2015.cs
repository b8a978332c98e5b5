/*
 * Opens a social share page for the game's link, passing the link escaped as a query value.
 */
using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	public static string gameLink = "http://share.example/cherryarchery/";

	public static void shareNew()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString(gameLink));
	}
}
