/*
 * Runs one archery level from scene load to its end. Start reads the level number from the scene
 * name, sets the arrow allowance, time limit and sky for that level, and lays out the HUD and
 * pause widgets. Each frame, Update either runs play (drag aiming, shooting, reloading, arrow
 * flight, countdown, end checks) or, while paused, routes clicks to the bonus start, the level 1
 * help card and the pause buttons. The many public statics carry level state that other scripts
 * read and set, such as LEVELCOMPLETE, gamePaused and totalArrows. Timing stays correct only if
 * startTime is reset whenever play resumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GameController:MonoBehaviour
{
	public static bool gamePaused=false;
	/// <summary>
	/// Force magnitude handed to AddForce on each released arrow, along a unit direction, so this
	/// alone sets launch speed.
	/// </summary>
	public static int bowStrength=4000;
	/// <summary>
	/// True between a press that starts aiming and the next release; while set, mouse movement
	/// drags the aim target.
	/// </summary>
	private bool scroller = false;
	private GameObject mainAim;
	public static GameObject arrow;
	public static GameObject shootArrow;
	private Vector3 cameraPos = new Vector3 (0, 0, 0);
	private GameObject targetObject;
	private Animator anim;
	public static GameObject bowArr;
	private Animator handAnim;
	/// <summary>
	/// init holds the previous frame's mouse position, so diff is the per-frame drag delta in
	/// pixels.
	/// </summary>
	private Vector3 init = new Vector3(0,0,0);
	private Vector3 diff = new Vector3(0,0,0);
	private Vector3 temp = new Vector3(0,0,0);
	public static int currentLevel ;
	private int readyArrowHash;
	private int handdownH;
	public static int totalArrows=0;
	public static int time_to_complete=0;
	private GUITexture pauseButton;
	private GUITexture pauseScreenBg;
	private GUITexture arrowcountimg;
	private GUITexture timebackground;
	private GUIText timertext;
	private GUIText arrowcount;
	private GUITexture closebtn;
	private GUITexture homebtn;
	private GUITexture resetbtn;
	private GUITexture moregamesbtn;
	/// <summary>
	/// Flying arrows whose nose is turned along their velocity; PointArrowDirection keeps at most
	/// the newest one.
	/// </summary>
	public	static List<GameObject> Arrows = new List<GameObject> (10);
	/// <summary>
	/// Frames left before the next arrow is nocked; set to 150 on release and counted down in
	/// throwArrow.
	/// </summary>
	public static int nextCounter =150;
	private bool arrowReady=true;
	public static bool releasedArrow = false;
	/// <summary>
	/// timer is whole seconds of unpaused play, startTime the whole-second clock it was last
	/// advanced to, and revtime the remaining seconds shown and tested for failure.
	/// </summary>
	public static int timer=0;
	public static int startTime=0;
	public static int revtime=0;
	public static int num_targets = 0;
	public static int num_jars = 0;
	private GUITexture blackbg;
	public static int num_targets_score=0;
	/// <summary>
	/// Guards showlcpage so the level complete popup coroutine starts only once.
	/// </summary>
	private bool lcplayshow;
	public static bool LEVELCOMPLETE = false;
	public static bool LEVELFAIL=false;
	private int levelno;
	/// <summary>
	/// Target point the aim eases toward; dragging moves it and restrictBoundaries resets it when
	/// the aim hits an edge.
	/// </summary>
	private Vector3 finalpos;
	public static bool bonuslevel=false;
	/// <summary>
	/// Set on bonus levels, which open paused until the first click.
	/// </summary>
	private bool bonuswait=false;
	public static int score;
	public static int leveltoload=1;
	public static int totalscore=0;
	public static int bonusscore=0;
	public static int moneyavailable=0;
	public static int coinsearned=0;
	private GUITexture helppopup;
	/// <summary>
	/// Static, so the level 1 help card shows once per run of the game, not on every reload of
	/// level 1.
	/// </summary>
	public static bool helprun=false;
	private bool nextpop=false;
	private soundcontroller sc;
	private soundcontrollerBG bgs;
	
	public static bool mute;
	private GameObject SkySet;
	private void Start ()
	{
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		bgs = GameObject.Find ("soundbg").GetComponent <soundcontrollerBG>();
	
		SkySet = GameObject.Find ("GameBGModel/sky_set");
		bonusscore = 0;
		score = 0;
		coinsearned = 0;
		bonuslevel = false;
		startTime=0;
		timer=0;
		// Scene names are expected as a five-character prefix followed by the number, e.g.
		// "level7" gives "7" and level 7; the reset button rebuilds the name the same way.
		string levelname = Application.loadedLevelName;
		levelname = levelname.Substring (5);
		currentLevel = int.Parse (levelname);
		levelno = currentLevel;
		leveltoload = levelno;
		lcplayshow=false;	
		bgs.playBGSound();		
		
		gamePaused=false;
		LEVELCOMPLETE=false;
		LEVELFAIL=false;
		num_targets=0;
		num_targets_score=0;
		num_jars=0;
		// Levels 4, 8, 12 and 16 are bonus levels with 50 arrows and 50 seconds. Levels 16 to 20
		// keep the sky the scene already has. A level missing from the switch keeps totalArrows
		// and time_to_complete from the last level played, since both are static.
		switch(currentLevel)
		{
			case 1:
				
				totalArrows=8;
				time_to_complete=50;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/sky_set")as Texture;
				break;
			case 2:
				
				totalArrows=12;
				time_to_complete=80;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/SunSet")as Texture;
				break;
			case 3:
				totalArrows=12;
				time_to_complete=90;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;
				break;
			case 4:
				
				totalArrows=50;
				time_to_complete=50;
				bonuslevel=true;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/SunSet")as Texture;

				break;
			case 5:
				
				totalArrows=12;
				time_to_complete=80;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;

				break;
			case 6:
				
				totalArrows=15;
				time_to_complete=100;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/sky_set")as Texture;

				break;
			case 7:
				
				totalArrows=12;
				time_to_complete=120;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/SunSet")as Texture;

				break;
			case 8:
				
				totalArrows=50;
				time_to_complete=50;
				bonuslevel=true;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;

				break;
			case 9:
				
				totalArrows=12;
				time_to_complete=120;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/sky_set")as Texture;

				break;
			case 10:
				
				totalArrows=15;
				time_to_complete=90;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;

				break;
			case 11:
				
				totalArrows=8;
				time_to_complete=80;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/sky_set")as Texture;

				break;
			case 12:
				
				totalArrows=50;
				time_to_complete=50;
				bonuslevel=true;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;

				break;
			case 13:
				
				totalArrows=12;
				time_to_complete=80;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/SunSet")as Texture;

				break;
			case 14:
				
				totalArrows=15;
				time_to_complete=100;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/NightSky")as Texture;

				break;
			case 15:
				
				totalArrows=15;
				time_to_complete=100;
				SkySet.renderer.material.mainTexture = Resources.Load ("SkyTextures/sky_set")as Texture;

				break;
			case 16:
				totalArrows=50;
				time_to_complete=50;
				bonuslevel=true;

				break;
			case 17:
				totalArrows=18;
				time_to_complete=150;
				break;
			case 18:
				totalArrows=17;
				time_to_complete=120;
				break;
			case 19:
				totalArrows=20;
				time_to_complete=180;
				break;
			case 20:
				totalArrows=20;
				time_to_complete=180;
				break;

		}
		// The bow swap runs as a coroutine after a short wait, not within Start itself.
		StartCoroutine("bowswitcher");
		// The countdown starts from the whole second at load; displayTime measures elapsed play
		// against this.
		startTime = (int)Time.time;
		Input.multiTouchEnabled = false;
		mainAim = GameObject.Find ("MoveAim");
		
		// The aim target starts 6 units ahead of the camera on the world z axis, and finalpos
		// starts there so the aim does not drift at first.
		mainAim.transform.position = Camera.main.transform.position + new Vector3 (0, 0, 6);
		
		finalpos = mainAim.transform.position;
		arrow = GameObject.Find  ("arr");
		targetObject = GameObject.Find ("targetPoint");
		// Saved so the camera can be put back here each time a new arrow is nocked.
		cameraPos = Camera.main.transform.position;
		bowArr = GameObject.Find ("bowarrow1");
		handAnim = bowArr.GetComponent <Animator> ();
		// Hashes of animator state paths, compared with the current state to tell a fully drawn
		// bow from a lowering hand.
		readyArrowHash = Animator.StringToHash ("Base Layer.bowShaking");
		handdownH = Animator.StringToHash ("Base Layer.handDownAnim");
		
		
		
		pauseButton = GameObject.Find ("PauseButton").guiTexture;
		// Sizes come from Screen.width so the HUD scales with resolution; positions are in
		// viewport units from 0 to 1.
		pauseButton.pixelInset = new Rect (0, 0, Screen.width * 0.07f, Screen.width * 0.07f);
		pauseButton.transform.position = new Vector3 (0.93f, 0.88f, -0.1f);
		
		blackbg = GameObject.Find ("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		blackbg.transform.position = new Vector3 (0, 0, 0.1f);
		
		pauseScreenBg = GameObject.Find ("PauseBg").guiTexture;

		pauseScreenBg.pixelInset = new Rect (0, 0, Screen.width * 0.65f, Screen.height * 0.65f);
		pauseScreenBg.transform.position = new Vector3 (0.17f, 0.15f, 2.5f);

		pauseScreenBg.enabled = false;
		
		closebtn = GameObject.Find ("closebtn").guiTexture;
		closebtn = GUIUtils.FindAndFit ("closebtn");
		// Pause buttons start hidden and below the screen; showPauseScreen enables them and slides
		// them up.
		closebtn.transform.position = new Vector3(0.77f,-5f,3);
		closebtn.enabled = false;

		homebtn = GameObject.Find ("homebtn").guiTexture;
		homebtn =GUIUtils.FindAndFit ("homebtn");
		homebtn.transform.position = new Vector3(0.32f,0.45f,3);
		homebtn.enabled = false;
		
		resetbtn = GameObject.Find ("resetbtn").guiTexture;
		resetbtn = GUIUtils.FindAndFit ("resetbtn");
		resetbtn.transform.position = new Vector3(0.48f,0,3);
		resetbtn.enabled = false;

		moregamesbtn = GameObject.Find ("moregamesbtn").guiTexture;
		moregamesbtn = GUIUtils.FindAndFit ("moregamesbtn");
		moregamesbtn.transform.position = new Vector3(0.494f,0.45f,3);
		moregamesbtn.enabled = false;
		
		timebackground = GameObject.Find ("timebg").guiTexture;
		timebackground.pixelInset = new Rect(0,0,Screen.width*0.13f,Screen.width*0.06f);
		timebackground.transform.position = new Vector3(0.45f,0.9f,-1f);
		
		timertext = GameObject.Find ("TimerText").guiText;
		timertext.transform.position = new Vector3(0.48f,0.92f,0);
		timertext.fontSize= Mathf.CeilToInt(Screen.height*0.05f);
		
		arrowcountimg = GameObject.Find ("arrowcountimg").guiTexture;
		arrowcountimg=GUIUtils.FindAndFit ("arrowcountimg");
		arrowcountimg.pixelInset= new Rect(0,0,Screen.width*0.075f,Screen.width*0.075f);
		arrowcountimg.transform.position = new Vector3(0f,0.865f,-1f);
		
		arrowcount = GameObject.Find ("arrowcount").guiText;
		arrowcount.transform.position = new Vector3(0.035f,0.89f,0.01f);
		arrowcount.fontSize= Mathf.CeilToInt(Screen.height*0.038f);
		// The counter shows the full allowance until throwArrow decrements it on each reload.
		arrowcount.text = totalArrows.ToString();
		

		// Aiming does not run while paused, so the camera is pointed at the aim here so the
		// opening frame faces the target.
		if(bonuslevel)
		{
			Camera.main.transform.LookAt(mainAim.transform);
			GameController.gamePaused=true;
			bonuswait=true;
		}
		// Dims the screen to half alpha and slides the help card in from above; Update dismisses
		// it when the card is clicked.
		if(currentLevel == 1&&!helprun )
		{
			Camera.main.transform.LookAt (mainAim.transform);
			GameController.gamePaused=true;
			
			helppopup = GameObject.Find ("helppopup").guiTexture;
			helppopup.pixelInset = new Rect(0,0,Screen.width*0.6f,Screen.width*0.4f);
			helppopup.transform.position = new Vector3(0.19f,5f,10);
			iTween.MoveTo(helppopup.gameObject,iTween.Hash("y",0.16f,"time",0.5f,"easeType","easeOutExpo","delay",.1f)); 
			Color b = blackbg.guiTexture.color;
			
			b.a = 0.5f;
			blackbg.guiTexture.color = b;
			b = helppopup.guiTexture.color;
			b.a = 0.5f;
			helppopup.guiTexture.color = b;
			
		}
		
		// Levels 14 and 15 show an on-screen hint with their target count, built as a new GUIText
		// object at runtime.
		if(currentLevel == 14)
		{
			GameObject noofarrot = new GameObject();
			noofarrot.name = "NO_TO_SHOOT";
			noofarrot.AddComponent (typeof(GUIText));
			noofarrot.GetComponent<GUIText> ().text = "AIM 10 TARGETS TO COMPLETE THE LEVEL";
			noofarrot.transform.position = new Vector3(0.58f, 0.09f, 0.3f);
			noofarrot.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
			noofarrot.GetComponent<GUIText> ().fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		}
		
		if(currentLevel == 15)
		{
			GameObject noofarrot1 = new GameObject();
			noofarrot1.name = "NO_TO_SHOOT";
			noofarrot1.AddComponent (typeof(GUIText));
			noofarrot1.GetComponent<GUIText> ().text = "AIM 12 TARGETS TO COMPLETE THE LEVEL";
			noofarrot1.transform.position = new Vector3(0.58f, 0.09f, 0.3f);
			noofarrot1.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
			noofarrot1.GetComponent<GUIText> ().fontSize=Mathf.CeilToInt(Screen.height*0.03f);
		}
		
		gameConfigs.mee.runActions (gameConfigs.INGAME_page);
		print ("trace currentlevel:"+currentLevel +" archerylocks >>> "+PlayerPrefs.GetInt("archerylocks"));

	}
	
	void ReEnableBlink ()
	{
	}

	
	/// <summary>
	/// Waits 0.01 s, then equips the bow currently selected in BowSwitcher.
	/// </summary>
	IEnumerator bowswitcher ()
	{
		yield return new WaitForSeconds (0.01f);
		BowSwitcher.bows.switchTo (BowSwitcher.currentBow);
	}
	
	
	
	
	/// <summary>
	/// During play, aiming runs before throwArrow, so a release and a reload are not both handled
	/// in the same frame. While paused and with no level end, a click is tested against each
	/// overlay in turn.
	/// </summary>
	void Update ()
	{
		if(!gamePaused){
			directionController ();
			throwArrow ();
			PointArrowDirection ();
			
			
			displayTime ();
			checklevelfail();
		}
		else{
			if(!LEVELCOMPLETE && !LEVELFAIL){
			if(Input.GetMouseButtonDown(0))
			{
				// The first click on a bonus level starts play and resets startTime so the wait
				// before it is not counted.
				if(bonuswait)
				{
					GameController.gamePaused=false;
					bonuswait=false;
					startTime=(int)Time.time;
				}
				
				if(!helprun && currentLevel == 1 && !bonuslevel)
				{
					// Only a click inside the help card closes it; timer returns to zero so the
					// countdown starts fresh afterwards.
					if(helppopup.GetScreenRect().Contains(Input.mousePosition))
					{
						GameController.gamePaused =false;
						timer=0;
						startTime=(int)Time.time;
						Color b = blackbg.guiTexture.color;
						
						b.a = 0f;
						blackbg.guiTexture.color = b;
						helppopup.transform.position = new Vector3(-5.19f,0.16f,10);
						helprun=true;
						bgs.playBGSound();
						
					}
				}
			
				
				if(closebtn.GetScreenRect().Contains(Input.mousePosition) && !WebViewTest.ismoreGamesShowing)
				{
					hidePauseScreen();
					
				}
				
				
				// The pause buttons are hit-tested only while enabled and not while
				// WebViewTest.ismoreGamesShowing is set.
				if(moregamesbtn.enabled && moregamesbtn.GetScreenRect ().Contains (Input.mousePosition) && !WebViewTest.ismoreGamesShowing){
					gameConfigs.moreGames();
				}
				
				if(homebtn.enabled){
					if(homebtn.GetScreenRect().Contains(Input.mousePosition) && !WebViewTest.ismoreGamesShowing)
					{
						// Pausing set the volume to zero, so it is restored from the mute flag
						// before the menu takes over.
						Application.LoadLevel ("menupage");
						
						if (mute) {
							AudioListener.volume = 0f;
							} else {
							AudioListener.volume = 1f;
						}
		
					
					}
				}
				
				if(resetbtn.enabled){
					// Restart is refused on the bonus levels 4, 8, 12 and 16; elsewhere the same
					// scene is loaded again by name.
					if(resetbtn.GetScreenRect().Contains(Input.mousePosition) && !WebViewTest.ismoreGamesShowing&&leveltoload!=4&&leveltoload!=8&&leveltoload!=12&&leveltoload!=16)
					{
						Application.LoadLevel("level"+leveltoload);
						if (mute) {
							AudioListener.volume = 0f;
							} else {
							AudioListener.volume = 1f;
						}
		
					}
				}
				
				
				
				
				
			}
		}
	}
	
	
	}
	/// <summary>
	/// Runs every unpaused frame and decides how the level ends. Normal levels fail when the
	/// countdown reaches zero; any level fails when the arrows run out before completion. Bonus
	/// levels have no time failure here, and their completion clears LEVELCOMPLETE so the bonus
	/// page fires once.
	/// </summary>
	private void checklevelfail()
	{
		if(revtime<=0 && !LEVELCOMPLETE&&!bonuslevel)
		{
		
			LevelFailScript.me.showpage();
			sc.levelfailsound();
			bgs.StopBGSound();
			// Levels 3, 5, 8, 10, 12 and 14 have a RainEffect object whose looping audio has to be
			// stopped by hand.
			if(currentLevel==3||currentLevel==5||currentLevel==8||currentLevel==10||currentLevel==12||currentLevel==14)
			{
				GameObject.Find("RainEffect").GetComponent<AudioSource>().Stop();
			}
			beepcontrol.obj.stopBeepSound();
		}
		
		if(LEVELCOMPLETE && bonuslevel)
		{

			BonusLevelComplete.me.showPage();
			LEVELCOMPLETE=false;
			sc.levelcompletesound();
			bgs.StopBGSound();
				if(currentLevel==3||currentLevel==5||currentLevel==8||currentLevel==10||currentLevel==12||currentLevel==14)
			{
				GameObject.Find("RainEffect").GetComponent<AudioSource>().Stop();
			}
			beepcontrol.obj.stopBeepSound();
			
		}
		
		
		if(totalArrows<=0&&!LEVELCOMPLETE)
		{
			
			LevelFailScript.me.showpage();
			sc.levelfailsound();
			bgs.StopBGSound();
			if(currentLevel==3||currentLevel==5||currentLevel==8||currentLevel==10||currentLevel==12||currentLevel==14)
			{
				GameObject.Find("RainEffect").GetComponent<AudioSource>().Stop();
			}
			beepcontrol.obj.stopBeepSound();
		}
		// Completion of a normal level hands off to showlcpage once, using lcplayshow as the
		// guard.
		if(!bonuslevel&&LEVELCOMPLETE&&!lcplayshow)
		{
			StartCoroutine("showlcpage");
			lcplayshow=true;
			return ;
		}
		
		
		
	}
	/// <summary>
	/// Waits 0.7 s before showing the result. Level 15 shows the end-of-game screen and every other
	/// level the level-up popup, then sounds play and background, rain and beep audio stop.
	/// </summary>
	private IEnumerator showlcpage()
	{
		yield return new WaitForSeconds (0.7f);
		if(currentLevel==15)
		{
			GameWin.gameWinRef.showWinGame();
		}else{
			LevelUpScript.me.showPopUp();

		}
		sc.levelcompletesound();
		bgs.StopBGSound();
		if(currentLevel==3||currentLevel==5||currentLevel==8||currentLevel==10||currentLevel==12||currentLevel==14)
		{
			GameObject.Find("RainEffect").GetComponent<AudioSource>().Stop();
		}
		beepcontrol.obj.stopBeepSound();
	}
	
	
	
	
	/// <summary>
	/// Handles aim and shot. A press on the pause button opens pause; any other press during play
	/// raises the bow and starts a drag. A release shoots only if the animator has reached the
	/// fully drawn bowShaking state, and otherwise plays the wrong-shoot animation. While dragging,
	/// finalpos follows the mouse and is kept inside the level's bounds.
	/// </summary>
	private void directionController ()
	{
		
		
		
		if (Input.GetMouseButtonDown (0)){
			// Pressing while the hand-down animation plays zeroes nextCounter, so throwArrow nocks
			// the next arrow on that frame rather than waiting out the reload.
			if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == handdownH){
				nextCounter = 0;
			}
	
		}
		
		
		if(arrowReady){
		
			if (Input.GetMouseButtonDown (0)&& !WebViewTest.ismoreGamesShowing ){
				if(!pauseButton.GetScreenRect().Contains(Input.mousePosition)&&!LEVELCOMPLETE&&!LEVELFAIL){
					scroller = true;
				
					init = Input.mousePosition;
					handAnim.SetBool ("handUp", true);
					handAnim.SetBool ("wrongShoot", false);
					sc.bowpull();
					if(nextCounter>0){
						nextCounter=0;
					}
				}
				
				if(pauseButton.GetScreenRect().Contains(Input.mousePosition))
				{
					showPauseScreen();
				}
				
			}
			
			if (Input.GetMouseButtonUp (0)){
				scroller = false;
				
				finalpos = mainAim.transform.position;
				// A release before the draw animation reaches bowShaking is a misfire: nothing is
				// launched and no arrow is used.
				if (handAnim.GetCurrentAnimatorStateInfo (0).nameHash == readyArrowHash) {
					arrow.SetActive (false);
					
					Vector3 collidePoint;
					
					// Launch direction is the unit vector from the held arrow to targetPoint, so
					// every shot gets the same force of bowStrength whatever the distance.
					collidePoint = (targetObject.transform.position - arrow.transform.position);
					
				collidePoint.Normalize ();
					
					// A fresh copy of the "arr" resource replaces the held arrow and takes its
					// position and rotation; the held one stays hidden until reload.
					shootArrow = Instantiate (Resources.Load ("arr")) as GameObject;
					shootArrow.rigidbody.isKinematic=false;
					shootArrow.transform.position = arrow.transform.position;
					shootArrow.transform.rotation = arrow.transform.rotation;
					shootArrow.rigidbody.AddForce (collidePoint * bowStrength);
					Arrows.Add (shootArrow);
					arrowReady = false;
					// Starts the reload: 150 frames, about 2.5 s at 60 frames per second.
					nextCounter=150;
					releasedArrow=true;
					handAnim.SetBool ("handUp", false);
					handAnim.SetBool ("handDown", true);
					handAnim.SetBool ("makeReady", false);
					sc.bowrelease();
				
				} else {
					handAnim.SetBool ("wrongShoot", true);
					handAnim.SetBool ("handUp", false);
					handAnim.SetBool ("handDown", false);
					soundcontroller.bowBool=true;
				}
			}
			if (scroller == true){
				
				diff=Input.mousePosition-init;
				init=Input.mousePosition;
				
				// The drag is scaled by 0.05, so moving 100 pixels right shifts the target 5 units
				// on x.
				finalpos=finalpos+(diff*0.05f);
				// Every level allows x from -10 to 10 and a bottom of 18; the top is 21 for levels
				// 1 to 13, 23 for 14 and 15, and 22 for 16 to 20.
				if(levelno==1){
					 
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==2){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==3){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==4){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==5){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==6){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==7){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==8){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==9){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==10){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==11){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==12){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==13){
					
					restrictBoundaries(-10,10,21,18);
				}
				if(levelno==14){
					
					restrictBoundaries(-10,10,23,18);
				}
				if(levelno==15){
					
					restrictBoundaries(-10,10,23,18);
				}
				if(levelno==16){
					
					restrictBoundaries(-10,10,22,18);
				}
				if(levelno==17){
					
					restrictBoundaries(-10,10,22,18);
				}
				if(levelno==18){
					
					restrictBoundaries(-10,10,22,18);
				}
				if(levelno==19){
					
					restrictBoundaries(-10,10,22,18);
				}
				if(levelno==20){
					
					restrictBoundaries(-10,10,22,18);
				}
				

			}
			
			// The aim closes 2% of the remaining gap each frame, which smooths the drag; the
			// camera turns to face it.
			mainAim.transform.position += (finalpos - mainAim.transform.position) * 0.02f;			

			Camera.main.transform.LookAt (mainAim.transform);
		

		}
	}
	
	/// <summary>
	/// Clamps the aim's current position, not finalpos, into [left, right] on x and [bottm, top] on
	/// y. On any clamp, finalpos is set to the aim's position as read before the clamp, so the
	/// remaining drag toward the edge is dropped.
	/// </summary>
	private void restrictBoundaries (int left, int right,int top, int bottm)
	{
		temp.x=mainAim.transform.position.x;
		temp.y=mainAim.transform.position.y;
		temp.z=mainAim.transform.position.z;
		if (temp.x < left) {
			temp.x = left;
			finalpos=mainAim.transform.position;
		} 
		if (temp.x > right) {
			temp.x = right;
			finalpos=mainAim.transform.position;
		}
		if(temp.y>top){
			temp.y=top;
			finalpos=mainAim.transform.position;
		}
		if(temp.y<bottm){
			temp.y=bottm;
			finalpos=mainAim.transform.position;
		}
		mainAim.transform.position=temp;
		
	}
	

	
	/// <summary>
	/// Turns each flying arrow toward its velocity by a Slerp step of Time.deltaTime, so the nose
	/// follows the arc. When more than one arrow is listed, the oldest is destroyed, which leaves
	/// only the latest shot in the scene.
	/// </summary>
	private void PointArrowDirection ()
	{
		
		
		
		for(int i=0; i<Arrows.Count; i++){
			if(Arrows[i]!=null && Arrows[i].rigidbody!=null){
				Arrows[i].transform.forward = Vector3.Slerp (Arrows[i].transform.forward, Arrows[i].rigidbody.velocity.normalized, Time.deltaTime);
			}
		}
		
		if(Arrows.Count>1){
			GameObject temp=Arrows[0];
			Arrows.RemoveAt(0);
			Destroy(temp);
		}
		
	
		
	}
	
	/// <summary>
	/// Counts the reload down once per frame after a shot. At zero it shows the held arrow again,
	/// puts the camera back to its start position and readies the animator. totalArrows drops here,
	/// at reload, not at release.
	/// </summary>
	private void throwArrow ()
	{
	

		if(!arrowReady){
			nextCounter-=1;
			if(nextCounter<=0){
				arrow.SetActive(true);
				arrowReady=true;
				releasedArrow=false;
				Camera.main.transform.position=cameraPos;
				Camera.main.transform.LookAt (mainAim.transform);
				shootArrow=null;
				handAnim.SetBool ("makeReady", true);
				handAnim.SetBool ("handDown", false);
				totalArrows--;
			}
		}

	}
	
	
	/// <summary>
	/// Adds the whole seconds gone since startTime to timer. Truncated times still sum correctly:
	/// startTime 10 and Time.time 12.7 add 2 and move startTime to 12. The remainder is clamped at
	/// zero and shown as minutes and seconds, so 75 reads "01:15".
	/// </summary>
	private void displayTime()
	{
		if(timertext!=null){
			timer+=(int)Time.time-startTime;
		startTime=(int)Time.time;
		revtime=time_to_complete-timer;
		if (revtime < 0) {
			revtime = 0;
		}
		timertext.text = string.Format ("{0:00}:{1:00}", revtime / 60, revtime % 60);
		}
		
		
	
		
		// The warning beep plays through the last ten seconds and is stopped once time runs out.
		if(revtime<=10 && revtime>0)
		{
			beepcontrol.obj.startBeepSound();
		}
		
		
		if(revtime <= 0){
			beepcontrol.obj.stopBeepSound ();
		}
		
		
		arrowcount.text = totalArrows.ToString();
	
	}

/// <summary>
/// Mutes all audio, pauses play and slides the panel and four buttons up from below with iTween,
/// dimming the screen to half alpha. On levels 14 and 15, the panel sits at a different depth.
/// </summary>
private void showPauseScreen()
	{
	
		
		AudioListener.volume = 0f;
		pauseScreenBg.enabled = true;
			if(currentLevel==14||currentLevel==15)
			{
				pauseScreenBg.transform.position = new Vector3(0.17f,10f,2.8f);
			}else{
				pauseScreenBg.transform.position = new Vector3(0.17f,10f,2.6f);
			}
			iTween.MoveTo(pauseScreenBg.gameObject,iTween.Hash("y",0.185f,"time",0.5f,"easeType","easeOutExpo","delay",.07f));

		gamePaused = true;
		pauseButton.enabled = false;
		
		
		closebtn.enabled=true;
			closebtn.transform.position = new Vector3(-0.01f,-5f,3);
		iTween.MoveTo(closebtn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",0.3f));
		
		homebtn.enabled=true;
			homebtn.transform.position = new Vector3(0.25f,-1f,3);
		iTween.MoveTo(homebtn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",0.3f));
		
		resetbtn.enabled=true;
			resetbtn.transform.position = new Vector3(0.74f,-1,3);
			iTween.MoveTo(resetbtn.gameObject,iTween.Hash("y",0f,"time",0.5f,"easeType","easeOutExpo","delay",0.3f));
		
		moregamesbtn.enabled=true;
		moregamesbtn.transform.position = new Vector3(0.494f,-1f,3);
		iTween.MoveTo(moregamesbtn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",0.3f));
		Color b = blackbg.guiTexture.color;
		
		b.a = 0.5f;
		blackbg.guiTexture.color = b;
		
		
	
	}
	
	/// <summary>
	/// Restores play and hides the pause widgets. startTime is reset so the paused span is not
	/// counted, and volume comes back according to the mute flag.
	/// </summary>
	private void hidePauseScreen()
	{
		pauseScreenBg.enabled = false;
		gamePaused = false;
		pauseButton.enabled = true;
		startTime=(int)Time.time;
		
		homebtn.enabled=false;
		resetbtn.enabled=false;
		moregamesbtn.enabled=false;
		closebtn.enabled=false;
		Color b = blackbg.guiTexture.color;
		
		b.a = 0f;
		blackbg.guiTexture.color = b;

		if (mute) {
			AudioListener.volume = 0f;
		} else {
			AudioListener.volume = 1f;
		}
		
	
	}
	
	
	
}
