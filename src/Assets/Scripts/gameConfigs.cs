/*
 * Keeps the last awoken instance in mee, names screen pages by constant, and sends messages
 * outward: share and more-games calls open URLs with the message escaped as a query value, and the
 * toast and promo-code calls forward text to an Android plugin class.
 */
using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	public const int MENU_page = 0;
	public const int INGAME_page = 1;
	public const int LEVELCOMPLETE_page = 2;
	public const int LEVELFAIL_page = 3;
	public const int OTHER_page = 4;

	public static string moreGamesURL = "http://share.example/moregames/";
	const string androidPlugin = "com.example.passmsg.MainActivity";

	void Awake () {
		mee = this;
	}

	public void runActions(int page)
	{
		// Needs a CBMessages on the same object, as the scene table attaches.
		GetComponent<CBMessages>().showInterstitial();
	}

	public static void moreGames()
	{
		Application.OpenURL(moreGamesURL);
	}

	public void shareWhatsapp(string msg)
	{
		Application.OpenURL("whatsapp://send?text=" + System.Uri.EscapeDataString(msg));
	}

	public void shareTwitter(string msg)
	{
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString(msg));
	}

	public void shareFBMessenger(string msg)
	{
		Application.OpenURL("fb-messenger://share?link=" + System.Uri.EscapeDataString(msg));
	}

	public void jarToast(string msg)
	{
		AndroidJavaClass jc = new AndroidJavaClass(androidPlugin);
		jc.CallStatic("showToast", msg);
	}

	public void usePromoCode(string msg, string code)
	{
		AndroidJavaClass jc = new AndroidJavaClass(androidPlugin);
		jc.CallStatic("showPromoCode", msg, code);
	}
}
