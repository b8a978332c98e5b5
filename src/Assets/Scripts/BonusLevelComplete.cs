/*
 * Runs the bonus level's results screen: Start sizes the GUI texts and textures to the screen,
 * parks most of them outside the visible 0–1 viewport range, saves any level unlock, and after 1.2
 * seconds asks gameConfigs to run its level-complete actions. showPage slides the panel and strips
 * into view, fades the black backdrop, adds the round's score to the saved totals and shows the
 * numbers. Update then waits for a tap on the next button, saves the unlocks for levels 4, 8 and
 * 12, and loads the upgrade scene.
 */
using UnityEngine;

public class BonusLevelComplete : MonoBehaviour {
	GUITexture bonuslevelbg;
	GUITexture blackbg;
	bool pageenabled=false;
	/// <summary>
	/// Points at whichever instance last ran Start, so other scripts can reach this page.
	/// </summary>
	public static BonusLevelComplete me;

	GUITexture nextbtn,whiteStrip2,whiteStrip;
	GUIText score_t,bonustotalscore,total_t,bonusscore,coins_t,targetAim;
	/// <summary>
	/// Guards showPage so the round's score is added to the totals only once per instance, even if
	/// the page is shown again.
	/// </summary>
	bool scoreonce=false;
	// Use this for initialization
	void Start () {
		me=this;
		scoreonce=false;
		// Every label starts at x = -2, outside the screen; showPage tweens its x into view. Font
		// sizes follow screen height, e.g. 720 px × 0.055 = 39.6, rounded up to 40.
		targetAim=GameObject.Find("targetAim").guiText;
		targetAim.transform.position=new Vector3(-2	,0.55f,3);
		targetAim.fontSize= Mathf.CeilToInt(Screen.height*0.055f);

		bonustotalscore=GameObject.Find("bonustotalscore").guiText;
		bonustotalscore.transform.position=new Vector3(-2	,0.38f,3);
		bonustotalscore.fontSize= Mathf.CeilToInt(Screen.height*0.055f);

		bonusscore=GameObject.Find("bonusscore").guiText;
		bonusscore.transform.position=new Vector3(-2	,0.46f,3);
		bonusscore.fontSize= Mathf.CeilToInt(Screen.height*0.055f);


		coins_t=GameObject.Find("coinsearned_text").guiText;
		coins_t.transform.position=new Vector3(0.6f,0.58f,3);
		coins_t.fontSize= Mathf.CeilToInt(Screen.height*0.045f);
		
		score_t=GameObject.Find("score_text").guiText;
		score_t.transform.position=new Vector3(0.6f,0.49f,3);
		score_t.fontSize= Mathf.CeilToInt(Screen.height*0.045f);


		total_t=GameObject.Find("totalscore_text").guiText;
		total_t.transform.position=new Vector3(0.6f,0.4f,3);
		total_t.fontSize= Mathf.CeilToInt(Screen.height*0.045f);

		blackbg=transform.FindChild("lc_bg_black").guiTexture;
		// pixelInset in pixels makes the backdrop cover the whole screen at any resolution.
		blackbg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		blackbg.transform.position=new Vector3(0,0,1);
		

		bonuslevelbg=transform.FindChild("bonus_lc_bg").guiTexture;
		bonuslevelbg.pixelInset=new Rect(0,0,Screen.width*0.6f,Screen.height*0.8f);
		// The panel is 60% by 80% of the screen and starts above it at y = 2.09; showPage drops it
		// to 0.09.
		bonuslevelbg.transform.position=new Vector3(0.2f,2.09f,2);

		nextbtn=transform.FindChild("bonus_nextbtn").guiTexture;
		nextbtn=GUIUtils.FindAndFit("bonus_nextbtn");
		nextbtn.transform.position=new Vector3(0.75f,-1.09f,5);
		
		whiteStrip=GameObject.Find("top_white_strip").guiTexture;
		whiteStrip.pixelInset=new Rect(0,0,Screen.width,Screen.height*0.1f);
		whiteStrip.transform.position=new Vector3(0,2,3);
		
		whiteStrip2=GameObject.Find("top_white_strip2").guiTexture;
		whiteStrip2.pixelInset=new Rect(0,0,Screen.width,Screen.height*0.2f);
		whiteStrip2.transform.position=new Vector3(0,-0.3f,4);

	// The delay lets the scene finish loading before the level-complete actions run.
	Invoke("foradd",1.2f);

		// Each branch writes only when the stored unlock is at most the value it writes, so
		// progress never goes back; e.g. finishing level 2 with 5 stored leaves 5.
		int unlock=PlayerPrefs.GetInt("archerylocks");
		if(GameController.currentLevel==1 && unlock<=2){
			PlayerPrefs.SetInt("archerylocks",2);}
		if(GameController.currentLevel==2 && unlock<=3){
			PlayerPrefs.SetInt("archerylocks",3);}
		if(GameController.currentLevel==3 && unlock<=4){
			PlayerPrefs.SetInt("archerylocks",4);}
	
		if(GameController.currentLevel==5 && unlock<=6){
			PlayerPrefs.SetInt("archerylocks",6);}
		if(GameController.currentLevel==6 && unlock<=7){
			PlayerPrefs.SetInt("archerylocks",7);}
		if(GameController.currentLevel==7 && unlock<=8){
			PlayerPrefs.SetInt("archerylocks",8);}
		if(GameController.currentLevel==9 && unlock<=10){
			PlayerPrefs.SetInt("archerylocks",10);}
		if(GameController.currentLevel==10 && unlock<=11){
			PlayerPrefs.SetInt("archerylocks",11);}
		if(GameController.currentLevel==11 && unlock<=12){
			PlayerPrefs.SetInt("archerylocks",12);}
		if(GameController.currentLevel==13 && unlock<=14){
			PlayerPrefs.SetInt("archerylocks",14);}
		if(GameController.currentLevel==14 && unlock<=15){
			PlayerPrefs.SetInt("archerylocks",15);}
		if(GameController.currentLevel==15){}
	}

	void foradd(){
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);}


		/// <summary>
		/// Z values from Start keep the backdrop (1) behind the panel (2), the labels and strips
		/// (3, 4) and the next button (5).
		/// </summary>
		public void showPage()
		{
			beepcontrol.obj.stopBeepSound();
			GameController.gamePaused=true;
	
		    
			iTween.MoveTo(whiteStrip.gameObject, iTween.Hash("y", 0.9f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));
			iTween.MoveTo(whiteStrip2.gameObject, iTween.Hash("y", -0.093f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));

			iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha", 0.5f,"time",1));
			iTween.MoveTo(bonuslevelbg.gameObject, iTween.Hash("y", 0.09f,"time",1));

			
			iTween.MoveTo(nextbtn.gameObject, iTween.Hash("y", 0,"time",1));

			iTween.MoveTo(targetAim.gameObject, iTween.Hash("x", 0.47f,"time",1));
			iTween.MoveTo(bonusscore.gameObject, iTween.Hash("x", 0.515f,"time",1));
			iTween.MoveTo(bonustotalscore.gameObject, iTween.Hash("x", 0.48f,"time",1));

			pageenabled=true;

			// Score counts as both total score and spendable money, and both are saved at once.
			if(!scoreonce){
			GameController.totalscore=GameController.totalscore+GameController.score;
		GameController.moneyavailable+=GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
		PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce=true;
			}
		score_t.text=GameController.score.ToString();	
		total_t.text=GameController.totalscore.ToString();
		coins_t.text=GameController.coinsearned.ToString();
			

		}
		void Update()
		{
			// Taps are ignored while the more-games web view is showing.
			if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
			{
			if(nextbtn.GetScreenRect().Contains(Input.mousePosition))
			{
			// The unlocks for levels 4, 8 and 12 are saved here, on leaving the page, not in
			// Start.
			int unlock=PlayerPrefs.GetInt("archerylocks");
			if(GameController.currentLevel==4 && unlock<=4){
					PlayerPrefs.SetInt("archerylocks",5);}
			if(GameController.currentLevel==8 && unlock<=8){
					PlayerPrefs.SetInt("archerylocks",9);}
			if(GameController.currentLevel==12 && unlock<=13){
					PlayerPrefs.SetInt("archerylocks",13);}

			Application.LoadLevel("upgrade");
				GameController.leveltoload=GameController.currentLevel+1;
			}}}
	}
