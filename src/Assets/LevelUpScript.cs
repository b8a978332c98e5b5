/*
 * Builds and runs the level-complete popup. Start finds each GUI element and parks it off screen.
 * showPopUp pauses the game, fades in a dark backdrop, and slides in these elements plus the
 * buttons and strips of levelcompleteScript and LevelFailScript. It then saves progress and
 * schedules the page actions. hidePopUp slides this script's own elements back to their Start
 * positions. Update reacts to clicks only after showPopUp has set pageEnabled, so Start must run
 * before showPopUp.
 */
using UnityEngine;

public class LevelUpScript : MonoBehaviour {

	/// <summary>
	/// Set in Start, so it points to the most recently started instance and stays null until then.
	/// </summary>
	public static LevelUpScript me;
	private soundcontroller sc;
    private GUITexture bonus_pg2;
    private GUITexture well_done;
    private GUITexture levelcompletstip;
    private bool pageEnabled = false;
	private GUIText levelno;
	private GUIText completeText;
	private GUIText moneyEarnedTxt;
	// Use this for initialization
	void Start () {
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		me = this;
		bonus_pg2 = GameObject.Find("bonus_pg2").guiTexture;
        // The texture from GUIUtils.FindAndFit replaces the one found just above and is the one
        // animated later.
        bonus_pg2 = GUIUtils.FindAndFit("bonus_pg2");
        // Viewport y 1 is the top edge; showPopUp slides it down to 0.08 and hidePopUp returns it
        // here.
        bonus_pg2.transform.position = new Vector3(0.22f,1f,0.2f);
        well_done = GameObject.Find("well_done").guiTexture;
        well_done = GUIUtils.FindAndFit("well_done");
        well_done.transform.position = new Vector3(0.28f,1f,0.4f);

		levelno = GameObject.Find("levelno").guiText;
        // y 2 is above the screen; showPopUp brings it down to 0.47.
        levelno.transform.position = new Vector3(0.5f, 2f, 0.6f);
        // Font size follows screen height: at 720 pixels, 720 × 0.04 = 28.8, rounded up to 29.
        levelno.fontSize = Mathf.CeilToInt(Screen.height * 0.04f);
        // Set once in Start, so the text shows the level current when the scene starts.
        levelno.text = "Level " + GameController.currentLevel.ToString();
		
		completeText = GameObject.Find("CompleteText").guiText;
        // x -1 and, below, x 2 park the two texts left and right of the screen; showPopUp slides
        // them toward each other, to x 0.45 and 0.58.
        completeText.transform.position = new Vector3(-1f, 0.18f, 0.6f);
        completeText.fontSize = Mathf.CeilToInt(Screen.height * 0.05f);
		
		
		moneyEarnedTxt = GameObject.Find("moneyearned").guiText;
        moneyEarnedTxt.transform.position = new Vector3(2f, 0.18f, 0.6f);
        moneyEarnedTxt.fontSize = Mathf.CeilToInt(Screen.height * 0.05f);

        levelcompletstip = GameObject.Find("levelcomplet stip").guiTexture;
        levelcompletstip = GUIUtils.FindAndFit("levelcomplet stip");
        levelcompletstip.transform.position = new Vector3(0.28f,-0.4f,0.4f);
	}
	public void showPopUp() {
		// Shows the GameController.score total as it stands when the popup opens.
		moneyEarnedTxt.text = GameController.score.ToString();
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused = true;
		// The backdrop fades to half opacity over 1 s while the pieces slide in after 0.2 s; the
		// play button fades and grows in only after 1.4 s.
		iTween.FadeTo(levelcompleteScript.blackbg.gameObject, iTween.Hash("alpha", 0.5f, "time", 1));
        iTween.MoveTo(levelcompletstip.gameObject,iTween.Hash("y",.43f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(well_done.gameObject,iTween.Hash("y",0.83f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(bonus_pg2.gameObject,iTween.Hash("y",0.08f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		
		iTween.FadeTo(levelcompleteScript.play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",.5f,"delay",1.4f));
		iTween.ScaleTo(levelcompleteScript.play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",.5f,"delay",1.4f));
		iTween.MoveTo(levelcompleteScript.backbtn.gameObject,iTween.Hash("y",0.93f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(levelno.gameObject,iTween.Hash("y",0.47f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
        iTween.MoveTo(completeText.gameObject,iTween.Hash("x",0.45f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
        iTween.MoveTo(moneyEarnedTxt.gameObject,iTween.Hash("x",0.58f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(levelcompleteScript.moregames_btn.gameObject,iTween.Hash("y",0,"time",.5f,"easeType","easeOutExpo","delay",1.2f));
		
		iTween.MoveTo(LevelFailScript.whiteStrip.gameObject,iTween.Hash("y",.9f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(LevelFailScript.whiteStrip2.gameObject,iTween.Hash("y",-.093f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		// From here on Update accepts clicks on the popup buttons.
		pageEnabled = true;
		// foradd runs 1.8 s later, after most of the slide-ins have finished.
		Invoke("foradd",1.8f);
		// Progress is stored under archerylocks as the next level number. Each listed level raises
		// it to level + 1 only if the stored value is not above that, so replaying an early level
		// never lowers it. For example, finishing level 3 with 2 stored writes 4, while with 9
		// stored nothing changes. Levels 4, 8, 12 and above 14 have no entry here.
		int currentLocks = PlayerPrefs.GetInt("archerylocks");
		if(GameController.currentLevel==1 && currentLocks<=2)
		PlayerPrefs.SetInt("archerylocks",2);
		if(GameController.currentLevel==2 && currentLocks<=3)
		PlayerPrefs.SetInt("archerylocks",3);
		if(GameController.currentLevel==3 && currentLocks<=4)
		PlayerPrefs.SetInt("archerylocks",4);
		if(GameController.currentLevel==5 && currentLocks<=6)
		PlayerPrefs.SetInt("archerylocks",6);
		if(GameController.currentLevel==6 && currentLocks<=7)
		PlayerPrefs.SetInt("archerylocks",7);
		if(GameController.currentLevel==7 && currentLocks<=8)
		PlayerPrefs.SetInt("archerylocks",8);
		if(GameController.currentLevel==9 && currentLocks<=10)
		PlayerPrefs.SetInt("archerylocks",10);
		if(GameController.currentLevel==10 && currentLocks<=11)
		PlayerPrefs.SetInt("archerylocks",11);
		if(GameController.currentLevel==11 && currentLocks<=12)
		PlayerPrefs.SetInt("archerylocks",12);
		if(GameController.currentLevel==13 && currentLocks<=14)
		PlayerPrefs.SetInt("archerylocks",14);
		if(GameController.currentLevel==14 && currentLocks<=15)
		PlayerPrefs.SetInt("archerylocks",15);
			
		
	}
	
	void foradd(){
	// Runs whatever actions gameConfigs has registered for the level-complete page.
	gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		
		
	}
	void hidePopUp(){
		// Returns each element to the off-screen position it was given in Start.
		iTween.MoveTo(levelno.gameObject,iTween.Hash("y",2,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
        iTween.MoveTo(completeText.gameObject,iTween.Hash("x",-1,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
        iTween.MoveTo(moneyEarnedTxt.gameObject,iTween.Hash("x",2,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
        iTween.MoveTo(levelcompletstip.gameObject,iTween.Hash("y",-0.4f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(well_done.gameObject,iTween.Hash("y",1f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		iTween.MoveTo(bonus_pg2.gameObject,iTween.Hash("y",1f,"time",.5f,"easeType","easeOutExpo","delay",0.2f));
		
	}
	
	void Update () {
		// Clicks count only while the popup is up and no more-games view is showing. Each button's
		// screen rectangle is tested against the mouse position in pixels. The checks are separate
		// ifs, so every button under the click fires.
		if(pageEnabled && Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing){
		 if(levelcompleteScript.play_btn.GetScreenRect().Contains(Input.mousePosition)){ 
			sc.levelcompletesound();
			hidePopUp();
		// Invoke with zero delay schedules showPage on levelcompleteScript's instance instead of
		// calling it directly here.
		levelcompleteScript.me.Invoke("showPage",0);
		}
		
		if(levelcompleteScript.backbtn.GetScreenRect().Contains(Input.mousePosition)){ 
			// Loads the menu scene, leaving the popup behind.
			Application.LoadLevel("menupage");
		}
		if(levelcompleteScript.moregames_btn.GetScreenRect().Contains(Input.mousePosition)){ 
			gameConfigs.moreGames();
		}
		
		}
		
	}
}
