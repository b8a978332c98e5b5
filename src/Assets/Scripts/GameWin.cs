/*
 * Drives the win screen. Start caches the score texts and a full-screen black overlay. showWinGame
 * pauses play, fades the overlay, slides in panels and buttons held by levelcompleteScript and
 * LevelFailScript, and banks the score once. Update then handles taps on the back and more-games
 * buttons while no more-games view is showing. showWinGame needs Start to have run and those
 * static references to be set.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {
	public static GameWin gameWinRef;

	private GUITexture background;
	private GUITexture blackbg;
	private GUITexture home_btn;
	private bool pageenabled;
	private GUIText score_t;
	private GUIText total_t;
	private bool scoreonce;
	// Use this for initialization
	void Start () {
		// The static reference lets other scripts call showWinGame without searching for this
		// object.
		gameWinRef = this;
		scoreonce = false;
		score_t = GameObject.Find("score_text").guiText;
		score_t.transform.position = new Vector3(1.55f,0.41f,3);
		score_t.fontSize = Mathf.CeilToInt(Screen.height*0.05f);
		
		total_t = GameObject.Find("totalscore_text").guiText;
		total_t.transform.position = new Vector3(1.55f,0.41f,3);
		total_t.fontSize = Mathf.CeilToInt(Screen.height*0.03f);
		
		
		blackbg = GameObject.Find("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0,0,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0,0,0.1f);


	}
	
	public void showWinGame () {
		beepcontrol.obj.stopBeepSound();
		
		GameController.gamePaused = true;


		// Delays stagger the entrances: the strips and back button start at 0.2 s, more-games at
		// 1.2 s, the score at 1.3 s, and the share buttons at 2.0 s.
		iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha", 0.5f, "time", 1));
		iTween.MoveTo(levelcompleteScript.background.gameObject, iTween.Hash("y", 0.26f, "time", 1));
		iTween.MoveTo(levelcompleteScript.backbtn.gameObject, iTween.Hash("y", 0.93f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(levelcompleteScript.moregames_btn.gameObject, iTween.Hash("x", 0.755f, "y",0, "time",0.5f,"easeType","easeOutExpo","delay",1.2f));
		
		iTween.MoveTo(LevelFailScript.whiteStrip.gameObject, iTween.Hash("y", 0.9f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(LevelFailScript.whiteStrip2.gameObject, iTween.Hash("y", -0.093f, "time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(score_t.gameObject, iTween.Hash("x", 0.55f, "time", 0.8f, "delay",1.3f, "easeType","easeOutExpo"));

		iTween.MoveTo(levelcompleteScript.fbinvite.gameObject, iTween.Hash("y", 0.18f, "time", 0.8, "delay",2.0f, "easeType","easeOutExpo"));
		iTween.MoveTo(levelcompleteScript.whatsappBtn.gameObject, iTween.Hash("y", 0.18f, "time", 0.8, "delay",2.0f, "easeType","easeOutExpo"));
		
		pageenabled = true;
		// This guard stops a repeated showWinGame call from adding the score twice. For example, a
		// score of 40 with a bonus of 10 adds 50 to the total and 40 to the money, and both values
		// are saved to PlayerPrefs.
		if(!scoreonce)
		{
		GameController.totalscore +=GameController.score+GameController.bonusscore;
		GameController.moneyavailable+=GameController.score;
		
	
		
		PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
		PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
		scoreonce= true;
		}
		score_t.text = GameController.score.ToString();
	
		 
		
	}
	
	void Update () {
		if(pageenabled)
		{
			if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
			{
				if(levelcompleteScript.backbtn.GetScreenRect().Contains(Input.mousePosition))
				{
					Application.LoadLevel("menupage");
				}
				if(levelcompleteScript.moregames_btn.GetScreenRect().Contains(Input.mousePosition))
				{	
					gameConfigs.moreGames();
				}
			}
		}
	
	}
}
