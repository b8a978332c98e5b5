/*
 * Runs the level-complete screen. Start finds the screen's texts and textures by name, sizes the
 * fonts and parks most elements off screen. showPage pauses the game, fades in a dark overlay and
 * slides the elements into view on staggered delays. It also commits the level's score to the
 * saved totals once, raises the saved unlock count and submits the total to a leaderboard. Update
 * handles taps only after showPage has run, and maps each button to a scene load, a share call or
 * a more-games call.
 */
using UnityEngine;

public class levelcompleteScript : MonoBehaviour
{

		public static GUITexture blackbg;
		/// <summary>
		/// Set in Start to the latest instance, giving other code static access to showPage.
		/// </summary>
		public static levelcompleteScript me;
		public static GUITexture fbinvite;
		/// <summary>
		/// Stays false until showPage runs, so taps are ignored while the screen is hidden.
		/// </summary>
		private bool pageenabled;

		public static GUITexture home_btn;

		public static GUITexture moregames_btn;

		public static GUITexture backbtn;
		public static GUITexture play_btn;
		public static GUITexture next_btn;
		public static GUITexture facebookBtn;

		public static GUITexture background;
		public static GUITexture whatsappBtn;

		private GUIText score_t, bonus_t, total_t, time_t, coins_t;
		/// <summary>
		/// Stops a second showPage call on the same instance from adding the score again; only
		/// Start resets it.
		/// </summary>
		private bool scoreonce;
		
		private GUITexture achievements;
		private GUITexture leaderboards;

		// Use this for initialization
		void  Start ()
		{
				me = this;
				scoreonce = false;
				score_t = GameObject.Find ("score_text").guiText;
				// An x of 1.55 places the text right of the viewport; showPage slides each result
				// row to x 0.55.
				score_t.transform.position= new Vector3 (1.55f, 0.435f, 3);
				// Font size is 3% of screen height rounded up; at 720 px, 21.6 becomes 22.
				score_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);

				bonus_t = GameObject.Find ("bonusscore_text").guiText;
				bonus_t.transform.position = new Vector3 (1.55f, 0.39f, 3);
				bonus_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);

				total_t = GameObject.Find ("totalscore_text").guiText;
				total_t.transform.position = new Vector3 (1.55f, 0.34f, 3);
				total_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);

				time_t = GameObject.Find ("timeplayer_text").guiText;

					time_t.transform.position = new Vector3 (1.55f, 0.53f, 3);

				time_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);

				coins_t = GameObject.Find ("coinsearned_text").guiText;
				coins_t.transform.position = new Vector3 (1.55f, 0.482f, 3);
				coins_t.fontSize = Mathf.CeilToInt (Screen.height * 0.03f);
				
				fbinvite=GameObject.Find("fbinvite").guiTexture;

				fbinvite = GUIUtils.FindAndFit("fbinvite");
				
				// A negative y keeps the button below the screen until showPage raises it to 0.18
				// after 2 s.
				fbinvite.transform.position = new Vector3 (0.36f, -1.31f, 2f);


				blackbg = GameObject.Find ("lc_bg_black").guiTexture;
			// A zero-time fade hides the overlay at once; showPage later fades it to alpha 0.5.
			iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.0f,"time",0));

			blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
			blackbg.transform.position = new Vector3 (0, 0, 0.1f);
		
			background = GameObject.Find ("lc_main").guiTexture;
			background=GUIUtils.FindAndFit("lc_main");
			background.transform.position = new Vector3(0.33f,1.5f,1.2f);
		
				play_btn = GameObject.Find ("play_btn").guiTexture;
				play_btn=GUIUtils.FindAndFit("play_btn");
			
			play_btn.transform.position = new Vector3(0.736f,0,0.4f);
			play_btn.transform.localScale=new Vector3(-0.2f,-0.1f,1);


				whatsappBtn=GameObject.Find("WhatsApp").guiTexture;
				
				whatsappBtn=GUIUtils.FindAndFit("WhatsApp");
				
				whatsappBtn.transform.position = new Vector3 (0.63f, -2f, 2f);
			
			moregames_btn = GameObject.Find ("moregames_btn").guiTexture;

			moregames_btn = GUIUtils.FindAndFit ("moregames_btn");
			moregames_btn.transform.position=new Vector3( 0.49f,-2f,0.4f);
			
			facebookBtn = GameObject.Find ("facebookbtn").guiTexture;

			facebookBtn = GUIUtils.FindAndFit ("facebookbtn");
			facebookBtn.transform.position=new Vector3(0.246f,-2f,0.4f);

			backbtn = GameObject.Find ("home_btn").guiTexture;
			// Unlike the fitted buttons, this one is sized to 10% of screen width and 8% of
			// height. It starts below the screen at y -1.
			backbtn.pixelInset = new Rect (0, 0, Screen.width * 0.1f, Screen.height * 0.08f);
			backbtn.transform.position = new Vector3 (0, -1, 0.5f);

		}


		public void showPage ()
		{
			beepcontrol.obj.stopBeepSound();
				GameController.gamePaused = true;
			iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));

		iTween.MoveTo(background.gameObject,iTween.Hash("y",0.31f,"time",1));

		// The play button fades and scales in only when currentLevel is below 20.
		if(GameController.currentLevel<20){
			iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
			iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));
		}



			iTween.MoveTo(LevelFailScript.whiteStrip.gameObject,iTween.Hash("y",0.9f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));
			iTween.MoveTo(LevelFailScript.whiteStrip2.gameObject,iTween.Hash("y",-0.093f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));

			iTween.MoveTo(backbtn.gameObject,iTween.Hash("y",0.93f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));

			iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",1.2f));



			// The delays run 1.1, 1.2, 1.3, 1.4 and 1.5 s for time, coins, score, bonus and total.
			// That order matches their y positions from top to bottom, so the rows arrive
			// top-down.
			iTween.MoveTo(time_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.1f,"easeType","easeOutExpo"));
			iTween.MoveTo(score_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.3f,"easeType","easeOutExpo"));
			iTween.MoveTo(bonus_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.4f,"easeType","easeOutExpo"));
			iTween.MoveTo(total_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.5f,"easeType","easeOutExpo"));
			iTween.MoveTo(coins_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.2f,"easeType","easeOutExpo"));
			iTween.MoveTo(fbinvite.gameObject,iTween.Hash("y",0.18f,"time",0.8,"delay",2f,"easeType","easeOutExpo"));
			iTween.MoveTo(whatsappBtn.gameObject,iTween.Hash("y",0.175f,"time",0.8,"delay",2f,"easeType","easeOutExpo"));
			pageenabled = true;

				// The total gains score plus bonus, while money gains only score. For example,
				// score 1500, bonus 300 and total 2000 give a new total of 3800. Both values are
				// saved to PlayerPrefs.
				if (!scoreonce) {
						GameController.totalscore += GameController.score + GameController.bonusscore;
						GameController.moneyavailable += GameController.score;
						PlayerPrefs.SetInt ("archeryscore", GameController.totalscore);
						PlayerPrefs.SetInt ("archerymoney", GameController.moneyavailable);
						scoreonce = true;
				}

				// Minutes and seconds come from timer / 60 and timer % 60, so 125 shows as 02:05.
				time_t.text =string.Format ("{0:00}:{1:00}", GameController.timer / 60, GameController.timer % 60);
				score_t.text = GameController.score.ToString ();
				bonus_t.text = GameController.bonusscore.ToString ();
				total_t.text = GameController.totalscore.ToString ();
				coins_t.text = GameController.score.ToString ();

				print ("trace currentlevel:" + GameController.currentLevel + " archerylocks >>> " + PlayerPrefs.GetInt("archerylocks"));

				// The stored unlock count is only ever raised to currentLevel + 1. On level 3 a
				// stored 2 becomes 4, while a stored 6 stays 6. Levels with no branch (4, 8, 12
				// and above 14) leave it unchanged.
				int currentLocks = PlayerPrefs.GetInt ("archerylocks");

				if (GameController.currentLevel == 1) {
					if (currentLocks <= 2) {
						PlayerPrefs.SetInt ("archerylocks", 2);
				}
		
				}
				if (GameController.currentLevel == 2) {
						if (currentLocks <= 3) {
								PlayerPrefs.SetInt ("archerylocks", 3);
						}
			
				}

				if (GameController.currentLevel == 3) {
						if (currentLocks <= 4) {
								PlayerPrefs.SetInt ("archerylocks", 4);
						}
			
				}

				if (GameController.currentLevel == 5) {
						if (currentLocks <= 6) {
								PlayerPrefs.SetInt ("archerylocks", 6);
						}
			
				}

				if (GameController.currentLevel == 6) {
						if (currentLocks <= 7) {
								PlayerPrefs.SetInt ("archerylocks", 7);
						}
			
				}

				if (GameController.currentLevel == 7) {
						if (currentLocks <= 8) {
								PlayerPrefs.SetInt ("archerylocks", 8);
						}
			
				}

				if (GameController.currentLevel == 9) {
						if (currentLocks <= 10) {
								PlayerPrefs.SetInt ("archerylocks", 10);
						}
			
				}

				if (GameController.currentLevel == 10) {
						if (currentLocks <= 11) {
								PlayerPrefs.SetInt ("archerylocks", 11);
						}
			
				}

				if (GameController.currentLevel == 11) {
						if (currentLocks <= 12) {
								PlayerPrefs.SetInt ("archerylocks", 12);
						}
			
				}

				if (GameController.currentLevel == 13) {
						if (currentLocks <= 14) {
								PlayerPrefs.SetInt ("archerylocks", 14);
						}
			
				}

				if (GameController.currentLevel == 14) {
						if (currentLocks <= 15) {
								PlayerPrefs.SetInt ("archerylocks", 15);
						}
			
				}

				Invoke ("delayrunaction", 2.3f);
				// The leaderboard submit runs 0.5 s after the page opens and sends the updated
				// total.
				Invoke("delayAchievements",0.5f);

		}

		void delayAchievements(){
			PlayGameServices.submitScore(GSConfig.LB_1,GameController.totalscore);
		}
		void  delayrunaction ()
		{
		}
		
		void  Update ()
		{
				

		if (pageenabled) {



						// Clicks are ignored while the more-games view is showing. Each button is
						// tested separately against Input.mousePosition in screen pixels, so
						// overlapping rects could fire more than one action.
						if (Input.GetMouseButtonDown (0)&&!WebViewTest.ismoreGamesShowing ) {


										
										if (play_btn.GetScreenRect().Contains( Input.mousePosition)) {
												
												Application.LoadLevel ("upgrade");
						
												// Application.LoadLevel finishes at the end of the
												// frame, so this assignment still runs before the
												// upgrade scene loads.
												GameController.leveltoload = GameController.currentLevel + 1;

										}
										if (backbtn.GetScreenRect().Contains( Input.mousePosition)) {
						
												Application.LoadLevel ("menupage");
						
										}
										if (fbinvite.GetScreenRect().Contains( Input.mousePosition)) {
										
											GameConfigs2015.shareNew();
										
									    }
									if(moregames_btn.GetScreenRect().Contains( Input.mousePosition)) {
											gameConfigs.moreGames();

									}
									if(whatsappBtn.GetScreenRect().Contains( Input.mousePosition)) {
									gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/az/wa/");
									
		}

						}
				}
		}

}
