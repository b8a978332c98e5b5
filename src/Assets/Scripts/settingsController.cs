/*
 * Runs the settings screen: Start lays out and animates its textures, and Update turns left clicks
 * into actions. Clicks go to the back, reset, promo and sound buttons, or to the reset
 * confirmation popup's yes and no buttons while it is open. The popup flag decides which group of
 * buttons Update tests. Popup parts are shown and hidden by moving them into or out of view, not
 * by disabling them.
 */
using UnityEngine;

public class settingsController : MonoBehaviour {
	public GUITexture bg;
	public GUITexture title;
	public GUITexture glow;
	
	public GUITexture bookbg;
	public GUITexture bribevia_title;
	public GUITexture copyrights;
	public GUITexture backbtn;
	public GUITexture fb;
	
	GUITexture soundoff; GUITexture whiteStrip2;GUITexture whiteStrip;GUITexture soundon; GUITexture resetbtn;
    #region promo
	GUITexture promocode;
	#endregion

	GUITexture blackbg;GUITexture popupbg; GUITexture yesbtn; GUITexture nobtn;
	
	/// <summary>
	/// True while the reset confirmation popup is in view; Update then tests only the yes and no
	/// buttons.
	/// </summary>
	bool popup;
	
	void Start(){
		
		// A full-screen inset placed at the origin covers the whole screen; it then fades to 0.6
		// alpha over 0.8 s.
		bg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		bg.transform.position=new Vector3(0,0,0);
		iTween.FadeTo(bg.gameObject,iTween.Hash("alpha",0.6f,"time",0.8f));

		

		bookbg=GUIUtils.FindAndFit("settings_book");
		bookbg.transform.position=new Vector3(0.22f,0.17f,0.2f);

		iTween.FadeTo(bookbg.gameObject,iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0f));

		whiteStrip2=GameObject.Find("top_white_strip2").guiTexture;
		// The strip heights are fractions of the screen height, e.g. on a 720 px tall screen 144
		// px and 72 px.
		whiteStrip2.pixelInset=new Rect(0,0,Screen.width,Screen.height*0.2f);
		whiteStrip2.transform.position=new Vector3(0,-0.093f,0.3f);

		whiteStrip=GameObject.Find("top_white_strip").guiTexture;
		whiteStrip.pixelInset=new Rect(0,0,Screen.width,Screen.height*0.1f);
		whiteStrip.transform.position=new Vector3(0,0.9f,0.3f);



		bribevia_title=GUIUtils.FindAndFit("settings_bribevia");
		bribevia_title.transform.position=new Vector3(0.34f,0.31f,0.2f);
		bribevia_title.transform.localScale=new Vector3(-0.12f,-0.12f,0f);

		iTween.ScaleTo(bribevia_title.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.2f));


		backbtn=GameObject.Find("settings_backbtn").guiTexture;
		backbtn.pixelInset=new Rect(0,0,Screen.width*0.1f,Screen.height*0.08f);
		// Starts below the view at y -1 and eases up to y 0.93 after 0.2 s.
		backbtn.transform.position=new Vector3(0,-1,0.5f);

		iTween.MoveTo(backbtn.gameObject,iTween.Hash("y",0.93f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));

		resetbtn=GameObject.Find("resetbtn").guiTexture;

		resetbtn=GUIUtils.FindAndFit("resetbtn");
		resetbtn.transform.position=new Vector3(0.755f,0f,1f);
		resetbtn.transform.localScale=new Vector3(-0.2f,-0.1f,1);

		// Reset and promo fade and scale in together after a 1.4 s delay.
		iTween.FadeTo(resetbtn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
		iTween.ScaleTo(resetbtn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));
		#region promo
        promocode=GameObject.Find("promocode").guiTexture;
		promocode=GUIUtils.FindAndFit("promocode");

		iTween.FadeTo(promocode.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
		iTween.ScaleTo(promocode.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));

		#endregion

		blackbg=GameObject.Find("lc_bg_black").guiTexture;
		// The backdrop is 1.3 times the screen, so it still covers the screen when showpopup
		// offsets it to x -0.15.
		blackbg.pixelInset=new Rect(0,0,Screen.width*1.3f,Screen.height*1.3f);
		popupbg=GameObject.Find("popupbg").guiTexture;
		popupbg.pixelInset=new Rect(0,0,Screen.width*0.7f,Screen.height*0.68f);
		yesbtn=GameObject.Find("yesbtn").guiTexture;
		// Both yes and no sizes come from the screen width, so they keep a 9:5 ratio on any
		// height, e.g. 1280 px wide gives 115.2 by 64 px.
		yesbtn.pixelInset=new Rect(0,0,Screen.width*0.09f,Screen.width*0.05f);
		nobtn=GameObject.Find("nobtn").guiTexture;
		nobtn.pixelInset=new Rect(0,0,Screen.width*0.09f,Screen.width*0.05f);


		soundoff=GameObject.Find("soundoff").guiTexture;

		soundoff=GUIUtils.FindAndFit("soundoff");


		// Only a volume of exactly 1 counts as sound on. Then soundoff stays below the view and
		// soundon rises to y 0. Otherwise soundoff rises and soundon is parked above the view at y
		// 1.02.
		if(AudioListener.volume==1)
			soundoff.transform.position=new Vector3(0.508f,-1.02f,1);
		else {
			soundoff.transform.position=new Vector3(0.508f,-1.02f,1);
			iTween.MoveTo(soundoff.gameObject,iTween.Hash("y",0f,"time",0.5f,"delay",1.2f));
		}

		soundon=GameObject.Find("soundon").guiTexture;
		soundon=GUIUtils.FindAndFit("soundon");
				
		if(AudioListener.volume==1){
			soundon.transform.position=new Vector3(0.508f,-1.02f,2);
			iTween.MoveTo(soundon.gameObject,iTween.Hash("y",0f,"time",0.5f,"delay",1.2f));
		}
		else
			soundon.transform.position=new Vector3 (0.508f,1.02f,2);

		// Called last because it needs the popup textures found above; the popup starts out of
		// view with the flag cleared.
		hidepopup();
	}
	
	void showpopup() {
		
		// The z values 9, 10 and 11 stack the backdrop under the panel, and the panel under the
		// buttons.
		blackbg.transform.position=new Vector3(-0.15f,0f,9);
		popupbg.transform.position=new Vector3(0.135f,0.18f,10);
		yesbtn.transform.position=new Vector3(0.37f,0.3f,11);
		nobtn.transform.position=new Vector3(0.52f,0.3f,11);
		popup=true;
	}
	
	void hidepopup() {
		// Shifting x by about 2 to 3 units puts each piece outside the 0 to 1 viewport.
		blackbg.transform.position=new Vector3(-3.15f,0f,9);
		popupbg.transform.position=new Vector3(-2.27f,0.26f,10);
		yesbtn.transform.position=new Vector3(-2.37f,0.33f,11);
		nobtn.transform.position=new Vector3(-2.52f,0.33f,11);
		popup=false;
	}
	
	void  Update () {
	
		// Acts only on the frame the button goes down, and ignores clicks while the more-games
		// view is showing.
		if (Input.GetMouseButtonDown (0)&&!WebViewTest.ismoreGamesShowing) {
				if(!popup){
					if (backbtn.GetScreenRect().Contains( Input.mousePosition)) {
						
						Application.LoadLevel ("menupage");
						
					}
					if (resetbtn.GetScreenRect().Contains( Input.mousePosition)) {
						showpopup();
					}
#region promo
					if (promocode.GetScreenRect().Contains( Input.mousePosition)) {						
						gameConfigs.mee.usePromoCode("Enter Promo Code to Unlock All Bows, Worth $4.99","PROMO_CODE_PLACEHOLDER");

					}
#endregion
					
					// The else-if lets one click toggle the sound only once. A visible soundoff
					// means muted, so clicking it unmutes, and the swap sets both AudioListener
					// and GameController.mute.
					if (soundoff.GetScreenRect().Contains( Input.mousePosition)) {
						
						soundoff.transform.position=new Vector3(-2.35f,0.02f,2);
						soundon.transform.position=new Vector3(0.508f,0,1);
						AudioListener.volume=1;
						GameController.mute=false;
					}
					
					else if (soundon.GetScreenRect().Contains( Input.mousePosition)) {
						
						soundon.transform.position=new Vector3(-2.35f,0.02f,2);
						soundoff.transform.position=new Vector3(0.508f,0,1);
						AudioListener.volume=0;
						GameController.mute=true;
					}
					
				}else{
					
					if (yesbtn.GetScreenRect().Contains( Input.mousePosition)) {
						
					
						// Yes wipes saved progress to a fresh start: locks 1, level 1, score and
						// money 0, and the bought flags for bows 2 to 6 cleared. It then closes
						// the popup.
						PlayerPrefs.SetInt("archerylocks",1);
						GameController.currentLevel=1;
						PlayerPrefs.SetInt("archeryscore",0);
						PlayerPrefs.SetInt("archerymoney",0);
						
						GameController.totalscore=0;
						GameController.moneyavailable=0;
						
						PlayerPrefs.SetInt("bow2buy",0);
						PlayerPrefs.SetInt("bow3buy",0);
						PlayerPrefs.SetInt("bow4buy",0);
						PlayerPrefs.SetInt("bow5buy",0);
						PlayerPrefs.SetInt("bow6buy",0);
						
						hidepopup();
					}
					if (nobtn.GetScreenRect().Contains( Input.mousePosition)) {
						
				
						hidepopup();
					}
					
				}					
		}
	}
}
