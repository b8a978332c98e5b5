/*
 * Builds the animated main menu and sends taps on its buttons to other scenes. Start stretches the
 * background over the screen and fades it in. It fits each other element with GUIUtils.FindAndFit,
 * places it off screen or at a different scale, and lets iTween move or scale it into place on
 * staggered delays. Two seconds later, delayrunaction asks gameConfigs to run its menu-page
 * actions. Update tests each mouse press against the play, more-games, settings and store
 * rectangles, except while the more-games view is showing.
 */
using UnityEngine;

public class menuPageNew : MonoBehaviour {

		/// <summary>
		/// Static counter of Start calls; it keeps counting across scene loads.
		/// </summary>
		public static int showedtimes = 0;
	 	GUITexture menubg;
		GUITexture title_archery;
		GUITexture play_glow;
		GUITexture play_btn;
		GUITexture moregames_btn;
		GUITexture settings_btn;
		GUITexture store_btn;
		GUITexture title_3d;
		GUITexture Archer;
		private int timer = 110;
		GUITexture leaderboard_icon;
		GUITexture achievement_icon;
	
		/// <summary>
		/// Every call writes the same key, so the stored value ends at 15. The method then loads
		/// the saved money into GameController.moneyavailable, which is 0 when no money has been
		/// saved.
		/// </summary>
		void UnlockAllLevels()
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,2);
		
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,3);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,4);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,5);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,6);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,7);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,8);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,9);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,11);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,12);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,13);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,14);
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,15);
	
			GameController.moneyavailable = PlayerPrefs.GetInt("archerymoney");	
		}
		
		void Start () {
			
			// A full-screen pixelInset with position 0,0 anchors the texture at the bottom-left
			// corner, so it covers the whole screen.
			menubg = GameObject.Find("menubg").guiTexture;
			menubg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
			menubg.transform.position = new Vector3(0f,0f,0);
			
			// Alpha is set to 0 first so the 0.5 s FadeTo starts from invisible.
			Color tempcolor = menubg.guiTexture.color;
			tempcolor.a = 0;   
			menubg.guiTexture.color = tempcolor; 
			iTween.FadeTo(menubg.gameObject,iTween.Hash("alpha",1,"time",0.5f));
			
			title_archery = GameObject.Find("title_archery").guiTexture;
		
			// The texture from FindAndFit replaces the Find result above, and this one is the
			// texture that gets animated.
			title_archery = GUIUtils.FindAndFit("title_archery");
			
			// Starts at the top edge (y 1) and eases down to y 0.35 after 0.5 s.
			title_archery.transform.position = new Vector3(0.02f,1f,0.1f);
			iTween.MoveTo(title_archery.gameObject,iTween.Hash("y",0.35f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
			
			Archer = GameObject.Find("Archer").guiTexture;
			
			Archer = GUIUtils.FindAndFit("Archer");
			
			// Starts at x 1.2, past the right edge, and slides to 0.48 after 2 s, the last intro
			// move.
			Archer.transform.position = new Vector3(1.2f,0.069f,0.1f);
			iTween.MoveTo(Archer.gameObject,iTween.Hash("x",0.48f,"time",1f,"delay",2f,"easeType","easeOutExpo"));
			
			play_btn = GameObject.Find("play_btn").guiTexture;
			
			play_btn = GUIUtils.FindAndFit("play_btn");
			play_btn.transform.position = new Vector3(0.735f,0f,0.2f);
			// This negative scale is tweened to 0 over 0.5 s from 1.4 s on, while alpha fades to
			// 0.6.
			play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
			iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
		  	iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));
		
			
			settings_btn = GameObject.Find("settings_btn").guiTexture;
			
			settings_btn = GUIUtils.FindAndFit("settings_btn");
			
			// Starts at y -2, below the screen. The bottom row rises to y 0 with delays of 1.1,
			// 1.2 and 1.3 s, so the buttons arrive one after another.
			settings_btn.transform.position = new Vector3(0f,-2f,0.3f);
			iTween.MoveTo(settings_btn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",1.1f));
			
			moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		
			moregames_btn = GUIUtils.FindAndFit("moregames_btn");
			
			moregames_btn.transform.position = new Vector3(0.243f,-2f,0.3f);
			iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",1.2f));
			
			store_btn = GameObject.Find("store_btn").guiTexture;
			
			store_btn = GUIUtils.FindAndFit("store_btn");
			store_btn.transform.position = new Vector3(0.490f,-2f,0.3f);
			iTween.MoveTo(store_btn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",1.3f));
			
			showedtimes++;
			// Runs delayrunaction once after 2 s, when most of the intro has played.
			Invoke("delayrunaction",2f);
	}
	
	void delayrunaction()
	{				
		gameConfigs.mee.runActions(gameConfigs.MENU_page);
		// Drops any invoke of this name that is still pending.
		CancelInvoke("delayrunaction");
	}
	
	// Update is called once per frames
	void Update () 
	{
		
		
		// GetScreenRect gives pixels, the same units as Input.mousePosition. Each button is tested
		// on its own, so one press could match more than one rectangle.
		if(Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing==false)
		{
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				// The load is asynchronous, so this menu keeps updating until the new scene
				// replaces it.
				Application.LoadLevelAsync("chapterselection");
			}
			
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				print("this is moregames button");
				gameConfigs.moreGames();
			}
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("setting");
			}
			
			if(store_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("store");
			}
			
		}
			
	}

}
