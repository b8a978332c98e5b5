/*
 * Runs the level-failed screen. Start sizes the overlay, strips, panel and retry button, parks
 * them off-screen, and publishes the strips through static fields that the win screen also
 * animates. showpage pauses play and slides everything in, and Update then routes taps to retry,
 * menu, more games or sharing. Start must run before showpage, or before GameWin.showWinGame moves
 * the strips, because both rely on these cached references.
 */
using UnityEngine;

public class LevelFailScript : MonoBehaviour {
	private bool pageenabled;
	private GUITexture blackbg;
	private GUITexture background;
	private GUITexture tryagain_btn;
	private GUITexture homebtn;
	private GUITexture storebtn;
	public static GUITexture whiteStrip;
	public static GUITexture whiteStrip2;
	/// <summary>
	/// Static handle so that other scripts can reach this instance and call showpage.
	/// </summary>
	public static LevelFailScript me;

	// Use this for initialization
	void Start () {
		me = this;
		pageenabled = false;
		
		whiteStrip = GameObject.Find("top_white_strip").guiTexture;
		whiteStrip.pixelInset = new Rect (0,0,Screen.width,Screen.height*0.1f);
		whiteStrip.transform.position = new Vector3(0,2,0.3f);
		
		whiteStrip2 = GameObject.Find("top_white_strip2").guiTexture;
		whiteStrip2.pixelInset = new Rect (0,0,Screen.width,Screen.height*0.2f);
		whiteStrip2.transform.position = new Vector3(0,-0.3f,0.3f);
		
		
		blackbg = GameObject.Find("lf_bg_black").guiTexture;
		// A zero-time fade makes the overlay fully transparent from the start; showpage later
		// fades it to half alpha.
		iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha", 0f, "time",0));
		blackbg.pixelInset = new Rect (0,0,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0,0,0.02f);
		
		background = GameObject.Find("lf_main").guiTexture;
		background.pixelInset = new Rect (0,0,Screen.width*0.5f,Screen.height*0.7f);
		background.transform.position = new Vector3(0.25f,1.5f,1.1f);
		
		tryagain_btn = GameObject.Find("Retry").guiTexture;
		// FindAndFit looks up the same object again and also rescales its inset, replacing the
		// reference taken on the previous line.
		tryagain_btn = GUIUtils.FindAndFit("Retry");
		tryagain_btn.transform.position = new Vector3(0.736f,0,0.4f);
		// For a GUITexture, scale adds a screen-relative amount to the pixel inset. These negative
		// values therefore shrink the button until showpage tweens the scale to zero, after which
		// the inset alone sets its size.
		tryagain_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1f);
		
		
	}
	
	public void showpage () {
		beepcontrol.obj.stopBeepSound();
		pageenabled = true;
		GameController.gamePaused = true;

		iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha", 0.5f, "time", 1));
		iTween.MoveTo(background.gameObject, iTween.Hash("y", 0.18f, "time", 1));
		iTween.FadeTo(tryagain_btn.gameObject, iTween.Hash("alpha", 0.6f, "time", 0.5f, "delay",1.4f));
		iTween.ScaleTo(tryagain_btn.gameObject, iTween.Hash("x",0,"y",0, "time", 0.5f, "delay",1.4f));
		
		iTween.MoveTo(whiteStrip.gameObject, iTween.Hash("y", 0.9f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(whiteStrip2.gameObject, iTween.Hash("y", -0.093f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		
		iTween.MoveTo(levelcompleteScript.moregames_btn.gameObject, iTween.Hash("y", 0, "time",0.5f,"easeType","easeOutExpo","delay",1.2f));
		iTween.MoveTo(levelcompleteScript.backbtn.gameObject, iTween.Hash("y", 0.93f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		
		iTween.MoveTo(levelcompleteScript.fbinvite.gameObject, iTween.Hash("y", 0.19f, "time", 0.8, "delay",2.0f, "easeType","easeOutExpo"));
		iTween.MoveTo(levelcompleteScript.whatsappBtn.gameObject, iTween.Hash("y", 0.185f, "time", 0.8, "delay",2.0f, "easeType","easeOutExpo"));
		
		
	
		
     
		
		// Runs the LEVELFAIL_page actions after 2.3 s, past the latest tween delay of 2.0 s.
		Invoke("delayrunaction",2.3f);
		
		
	}
	
	void delayrunaction()
	{	
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
	}
	
	void Update(){
		if(pageenabled)	{
			if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
			{
				// Each listed level number reloads the scene with the matching name. For a level
				// not listed, such as 4, 8 or 12, a tap on retry loads nothing.
				if(tryagain_btn.GetScreenRect().Contains(Input.mousePosition))
				{
					if(GameController.currentLevel == 1)
					{
						Application.LoadLevel("level1");
					}
					if(GameController.currentLevel == 2)
					{
						Application.LoadLevel("level2");
					}
					if(GameController.currentLevel == 3)
					{
						Application.LoadLevel("level3");
					}
					if(GameController.currentLevel == 5)
					{
						Application.LoadLevel("level5");
					}
					
					if(GameController.currentLevel == 6)
					{
						Application.LoadLevel("level6");
					}
					
					if(GameController.currentLevel == 7)
					{
						Application.LoadLevel("level7");
					}
					
					if(GameController.currentLevel == 9)
					{
						Application.LoadLevel("level9");
					}
					
					if(GameController.currentLevel == 10)
					{
						Application.LoadLevel("level10");
					}
					
					if(GameController.currentLevel == 11)
					{
						Application.LoadLevel("level11");
					}
					
					
					if(GameController.currentLevel == 13)
					{
						Application.LoadLevel("level13");
					}
					
					if(GameController.currentLevel == 14)
					{
						Application.LoadLevel("level14");
					}
					
					if(GameController.currentLevel == 15)
					{
						Application.LoadLevel("level15");
					}
					
				}
				
					// These checks are not chained with else, so one tap is tested against every
					// button in turn.
					if(levelcompleteScript.backbtn.GetScreenRect().Contains(Input.mousePosition))
					{
						Application.LoadLevel("menupage");
					}
				
				if(levelcompleteScript.moregames_btn.GetScreenRect().Contains(Input.mousePosition))
				{	
					gameConfigs.moreGames();
				}
				if(levelcompleteScript.fbinvite.GetScreenRect().Contains(Input.mousePosition))
				{
					GameConfigs2015.shareNew();
				}
				if(levelcompleteScript.whatsappBtn.GetScreenRect().Contains(Input.mousePosition))
				{
					gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/az/wa/");
				}	
			}
		}
	}
}
