/*
 * Shows a menu of fixed-position GUI buttons that load the store scene, pass share text to
 * gameConfigs.mee, call a static Android Java method for a promo code, or start a share; Start
 * runs menu-page actions.
 */
using UnityEngine;
using ChartboostSDK;

public class Menu1 : MonoBehaviour
{
    public GUIStyle username_style;

	// Use this for initialization
	void Start () {
		gameConfigs.mee.runActions (gameConfigs.MENU_page);
		print ("this");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
/// <summary>
/// Runs on each GUI event; GUI.Button is true only for the event handling a click, so each action
/// fires once per click.
/// </summary>
void OnGUI()
{

		if(GUI.Button(new Rect(400,470,200,100),"Go Store"))
		{
			Application.LoadLevel("store");
		}

		if(GUI.Button(new Rect(200,600,200,100),"Whatsapp"))
		{
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/mt/wa/");
		}
		if(GUI.Button(new Rect(10,600,150,100),"Twitter"))
		{
			gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/mt/tw/");
		}
		if(GUI.Button(new Rect(10,700,150,100),"FB Messenger"))
		{

			gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/mt/fm/");
		}

		if(GUI.Button(new Rect(100,470,200,100),"PromoCode"))
		{

			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
			jc.CallStatic("showPromoCode","Enter Promo code to Unlock All Levels..","2015");
			Debug.Log ("Renlatia showPromo clicked.");

		}

		if(GUI.Button(new Rect(100,200,200,100),"FB Share"))
		{
					GameConfigs2015.shareNew();

		}
}

}
