/*
 * Builds the animated main menu and handles taps on it. It sizes every element itself from
 * Screen.width, or Screen.height for the background and the play glow, then animates each into
 * place with iTween. Beside play, settings, store and more games, it adds leaderboard and
 * achievement icons. These icons start PlayGameServices sign-in when the player is signed out;
 * otherwise they open the leaderboard or the achievements view. Update also counts down a frame
 * timer and then switches on the particle system.
 */
using UnityEngine;

public class menuScriptNSR : MonoBehaviour {
	
	// static
	public static int showedtimes = 0;
	
	//bg
	GUITexture menubg;
	 
	// intro
	GUITexture title_archery;
	GUITexture play_glow;
	GUITexture play_btn;
	GUITexture moregames_btn;
	GUITexture settings_btn;
	GUITexture store_btn;
	GUITexture title_3d;
	GUITexture leaderboard_icon;
	GUITexture achievement_icon;
	/// <summary>
	/// Set outside this script. Update uses it once timer reaches 0, so it must not be null by
	/// then.
	/// </summary>
	public ParticleSystem particles;
	/// <summary>
	/// Drops by one per frame, so the particles appear after 110 frames, about 1.8 s at 60 fps.
	/// </summary>
	private int timer = 110;
	soundcontroller sc;
	
	void Start () {
		
		print("allmenu");
		
		menubg = GameObject.Find("menubg").guiTexture;
		menubg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		menubg.transform.position = new Vector3(0f,0f,0);
		
		Color tempcolor = menubg.guiTexture.color;
		tempcolor.a = 0;   
		menubg.guiTexture.color = tempcolor; 
		iTween.FadeTo(menubg.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		title_archery = GameObject.Find("title_archery").guiTexture;
		// Both width and height scale with Screen.width, which keeps the 55:30 shape. For example,
		// a 1280-pixel-wide screen gives 704 by 384 pixels.
		title_archery.pixelInset = new Rect(0,0,Screen.width*0.55f,Screen.width*0.30f);
		// Starts past the right edge at x 1.05 and slides to 0.22 after 0.5 s.
		title_archery.transform.position = new Vector3(1.05f,0.49f,0.1f);
		iTween.MoveTo(title_archery.gameObject,iTween.Hash("x",0.22f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		
		
		title_3d = GameObject.Find("title_3d").guiTexture;
		title_3d.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		// Enters from the left at x -0.1 and reaches 0.67 alongside the title.
		title_3d.transform.position = new Vector3(-0.1f,0.6f,0.1f);
		iTween.MoveTo(title_3d.gameObject,iTween.Hash("x",0.67f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		
		
		play_glow = GameObject.Find("play_glow").guiTexture;
		play_glow.pixelInset = new Rect(0,0,Screen.width*0.25f,Screen.height*0.45f);
		play_glow.transform.position = new Vector3(0.4f,0.15f,0.1f);
		// The negative scale is tweened to 0 while alpha fades to 0.5. play_btn repeats this
		// pattern 0.3 s later.
		play_glow.transform.localScale = new Vector3(-0.3f,-0.3f,1);
		iTween.FadeTo(play_glow.gameObject,iTween.Hash("alpha",0.5f,"delay",0.5f,"time",1f));
		iTween.ScaleTo(play_glow.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.5f));
		
		
		play_btn = GameObject.Find("play_btn").guiTexture;
		play_btn.pixelInset = new Rect(0,0,Screen.width*0.27f,Screen.width*0.067f);
		play_btn.transform.position = new Vector3(0.4f,0.27f,0.2f);
		play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
		iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",0.8f));
	  	iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.8f));

		
		settings_btn = GameObject.Find("settings_btn").guiTexture;
		settings_btn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		// Bottom-row items start at y -1 and rise to 0.01. easeOutBack overshoots slightly before
		// settling. The delays step through 1.0, 1.2, 1.4 and 1.6 s.
		settings_btn.transform.position = new Vector3(0.35f,-1f,0.3f);
		iTween.MoveTo(settings_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1f));
		
		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(0,0,Screen.width*0.085f,Screen.width*0.083f);
		moregames_btn.transform.position = new Vector3(0.48f,-1f,0.3f);
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.2f));

		store_btn = GameObject.Find("store_btn").guiTexture;
		store_btn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		store_btn.transform.position = new Vector3(0.62f,-1f,0.3f);
		iTween.MoveTo(store_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.4f));
		
		// The scene object names are leader and achive, not the field names.
		leaderboard_icon = GameObject.Find("leader").guiTexture;
		leaderboard_icon.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.07f);
		leaderboard_icon.transform.position = new Vector3(0.23f,-1.01f,0.4f);
		iTween.MoveTo(leaderboard_icon.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));
		
		achievement_icon = GameObject.Find("achive").guiTexture;
		achievement_icon.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.07f);
		achievement_icon.transform.position = new Vector3(0.75f,-1.01f,0.4f);
		iTween.MoveTo(achievement_icon.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));
		
		// Static, so it keeps counting across scene loads.
		showedtimes++;
		Invoke("delayrunaction",2f);
	}
	
	void delayrunaction()
	{				
	}
	
	void Update () 
	{
		
		// The countdown goes by frames, not seconds. Once timer is 0, SetActive(true) repeats
		// every frame.
		if(timer>0){
			timer--;
		}
		else
			{ 
				// intro
				particles.gameObject.SetActive(true);
		}
		
		// Presses are ignored while the more-games view is showing.
		if(Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing==false)
		{
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("chapterselection");
			}
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("setting");
			}
			
			if(store_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("store");
			}
			
			if(leaderboard_icon.GetScreenRect().Contains(Input.mousePosition))
			{
					// A tap while signed out only starts sign-in. The player must tap again after
					// signing in to open leaderboard GSConfig.LB_1.
					if(!PlayGameServices.isSignedIn()){
						PlayGameServices.authenticate();
					}else{
						PlayGameServices.showLeaderboard(GSConfig.LB_1);
					}
			}
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				gameConfigs.moreGames();
			}
			if(achievement_icon.GetScreenRect().Contains(Input.mousePosition))
			{
					// Same sign-in-first rule as the leaderboard icon; once signed in, a tap opens
					// the achievements view.
					if(!PlayGameServices.isSignedIn()){
						PlayGameServices.authenticate();
					}else{
						PlayGameServices.showAchievements();
					}
						
			}
			
		}
			
	}

}
