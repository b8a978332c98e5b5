/*
 * Holds static leaderboard and achievement identifiers and a sign-in flag for other scripts to
 * read. On Start it initializes the game services plugin and subscribes to the plugin's
 * authentication-success event, whose handler sets isSignG to true. OnDisable unsubscribes, so a
 * disabled component's handler does not stay attached to the static event.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {


	

	public static string LB_1 = "YOUR_LEADERBOARD_ID_1";
	
	public static string ACH_1 ="YOUR_ACHIEVEMENT_ID_1"; 
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
	/// <summary>
	/// The field is static, so it keeps its value across scene loads; nothing shown resets it to
	/// false.
	/// </summary>
	public static bool isSignG;
	
	
	void Start ()
	{
		
		PlayGameServices.init("YOUR_APP_ID", true, true, true);
	
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
	
		Debug.Log("intialized google");
		}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDisable() {
		// remove the event handler for the GPGManager event
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
	}
	
	void authenticationSucceededEvent( string param ) {
		isSignG = true;
		Debug.Log("authenticated by google");
		}
}
