/*
 * Runs a two-step chapter and level picker for the archery mode, built from legacy GUITexture
 * elements that are found by name in the scene and sized from the screen dimensions. Start first
 * turns a saved progress count from PlayerPrefs into the static locks array, then lays out every
 * texture and hangs the sixteen level icons under a generated "slider" object. Update drives a
 * small state machine in buttonClick: in ChapterSelection the arrows step
 * SwipeControlLevelSelection.currentMenu through five chapters, and tapping a chapter shifts the
 * slider to a fixed x offset and switches to LevelSelection. In LevelSelection a press records
 * which icon was hit and the release starts that level if it is unlocked, storing it in
 * GameController.leveltoload before loading the "upgrade" scene. Timed flags cleared through
 * Invoke stop a single tap from acting twice, either on an arrow and a chapter or on a chapter and
 * a level icon in the same frame.
 */
using UnityEngine;
using System;
public class Chapterselection : MonoBehaviour {
	private GUITexture background;
	/// <summary>
	/// One slot per chapter, indexed like SwipeControlLevelSelection.currentMenu; findObjs leaves
	/// only index 0 active and the arrow handlers keep exactly one index visible.
	/// </summary>
	private GUITexture[] missionNames = new GUITexture[5];
	private GUITexture[] missionNamesText = new GUITexture[5];
	private GUITexture[] missionInfo = new GUITexture[5];
	private GUITexture leftcurton,rightcurton;
	private bool chapterPress = false;
	private GUITexture title;
	/// <summary>
	/// Lock flags for the sixteen levels, where index i belongs to level i+1 and true means locked.
	/// Being static, the values are shared by every instance and persist across scene loads within
	/// a run; findObjs copies them into the lock overlays and levelSelect checks them before
	/// starting a level.
	/// </summary>
	public static bool[] locks = {false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	private GameObject chapterSlider;
	private GUITexture chapter1,chapter2,chapter3,chapter4,chapter5;
	private GUITexture icon1,icon2,icon3,icon4,icon5,icon6,icon7,icon8,icon9,
				icon10,icon11,icon12,icon13,icon14,icon15,icon16;
	private GUITexture whiteStrip,whiteStrip2;
	private GUITexture lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,
		lock11,lock12,lock13,lock14,lock15,lock16;
	private GUITexture rightArrow,leftArrow,blackBg;
	/// <summary>
	/// Horizontal viewport offset for the slider, chosen by the tapped chapter and written to the
	/// slider's transform every frame by levelPos.
	/// </summary>
	private float sliderXPos;
	private GUITexture backbtn,loadingpage,SelectChapter,TouchArea;
	private GUITexture moregames_btn,settings_btn,store_btn;
	private GameObject sliderpage;
	private GUITexture chapterGlow;
	private GUITexture levelGlow;
	private bool mousedown;
	/// <summary>
	/// inix takes the press x in pixels when the press falls in the vertical band checked in
	/// levelSelect; mousedown marks that press and is cleared on release during level selection.
	/// </summary>
	private float inix,finx,diff;
	private Vector3 sliderpos;
	private float outspeed;
	/// <summary>
	/// Name of the icon under the last registered press; the release handler compares against these
	/// names and then resets it to "none".
	/// </summary>
	string clickedon = string.Empty;
	/// <summary>
	/// World position of the level glow taken just after it is parented to the slider, restored
	/// when backing out of level selection so the highlight starts fresh.
	/// </summary>
	private Vector3 initPosLevelGlow;
	/// <summary>
	/// True only while a press has landed on an icon; the release handler acts on clickedon only
	/// when this is set.
	/// </summary>
	private bool directclick;
	public enum GameState{
		
		ChapterSelection,
		LevelSelection,
	}
	/// <summary>
	/// Current screen state; Update dispatches on it and the back button behaves differently in
	/// each state.
	/// </summary>
	public GameState buttonClick;
	
	/// <summary>
	/// arrowclick is true for one second after an arrow tap so the same tap, or one right after it,
	/// cannot also select a chapter whose rectangle lies under or near the arrow.
	/// </summary>
	private bool firstTime,arrowclick;
	
	/// <summary>
	/// Set for 0.2 s after entering level selection. selectChapters runs before levelSelect in the
	/// same Update, so without this flag the chapter tap would immediately be read as a tap on
	/// whatever level icon sits under it.
	/// </summary>
	private bool islevelselect;
	/// <summary>
	/// Converts the saved progress count into lock flags: a stored value N from 1 to 16 unlocks the
	/// first N levels and locks the rest. For example a stored 3 leaves locks[0..2] false and
	/// locks[3..15] true.
	/// </summary>
	void dataBaseInit()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing; 0 or any value outside 1..16
		// matches no branch below, so locks keeps its current contents, which are the
		// initializer's values unless something earlier in the run changed them.
		int dbVal = PlayerPrefs.GetInt("archerylocks");
			if(dbVal == 1)
			{
				locks[0]=false;
		locks[1]=true;
		locks[2]=true;
		locks[3]=true;
		locks[4]=true;
		locks[5]=true;
		locks[6]=true;
		locks[7]=true;
		locks[8]=true;
		locks[9]=true;
		locks[10]=true;
		locks[11]=true;
		locks[12]=true;
		locks[13]=true;
		locks[14]=true;
		locks[15]=true;
			}
		
		if(dbVal == 2)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 3)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 4)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 5)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 6)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 7)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 8)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 9)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 10)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 11)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;

			locks[11]=true;
			locks[12]=true;
		locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(dbVal == 12)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;

			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}

		if(dbVal == 13)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=true;

			locks[14]=true;
			locks[15]=true;
		}

		if(dbVal == 14)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=true;

			locks[15]=true;
		}
		if(dbVal == 15)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=false;

			locks[15]=true;
		}
		if(dbVal == 16)
		{
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=false;
			locks[15]=false;
		}
	}
	/// <summary>
	/// Looks up every screen element by name, sizes it in pixels from the screen size and places it
	/// in viewport coordinates, where x and y run from 0 to 1 and z sets draw order.
	/// GameObject.Find returns null for a missing or inactive object, so each named object must
	/// exist and be active when Start runs or the following .guiTexture access throws.
	/// </summary>
	void findObjs()
	{
		chapterSlider = GameObject.Find("ChapterSlider");
		// The loading overlay covers the whole screen at z 10 so it draws above everything else,
		// and stays hidden until onplay shows it.
		loadingpage = GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		loadingpage.transform.position = new Vector3(0,0,10);
		loadingpage.gameObject.SetActive(false);
		background = GameObject.Find("background").guiTexture;
		
		// Full-screen backdrop at z -1, behind every other texture.
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		background.transform.position = new Vector3(0,0.1f,-1f);

		title = GameObject.Find("title").guiTexture;
		title = GUIUtils.FindAndFit("title");
		title.transform.position = new Vector3(0,0.1f,0.1f);
		whiteStrip = GameObject.Find("top_white_strip").guiTexture;
		whiteStrip.pixelInset = new Rect(0,0,Screen.width,Screen.height*0.1f);

		whiteStrip2 = GameObject.Find("top_white_strip2").guiTexture;
		whiteStrip2.pixelInset = new Rect(0,0,Screen.width,Screen.height*0.2f);
		whiteStrip2.transform.position = new Vector3(0,-0.093f,0.3f);

		blackBg = GameObject.Find("BlackBg").guiTexture;
		// Widths here are fractions of the screen, so on a 1280-pixel-wide screen this strip is
		// 384 pixels wide and spans the full height.
		blackBg.pixelInset = new Rect(0,0,Screen.width*0.3f,Screen.height*1f);

		
		TouchArea = GameObject.Find("TouchArea").guiTexture;
		TouchArea = GUIUtils.FindAndFit("TouchArea");
		backbtn = GameObject.Find("backbtn").guiTexture;
		
		backbtn.pixelInset = new Rect(0,0,Screen.width*0.1f,Screen.height*0.08f);
		// The back button starts below the screen at y -1 and iTween slides it up to y 0.93 after
		// a 0.2 s delay; the more-games button below uses the same pattern with a 1.2 s delay.
		backbtn.transform.position = new Vector3(0,-1,0.5f);
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("y",0.93f,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));

		// Empty parent created at runtime; every icon and the glow become its children so that
		// moving this one transform in levelPos shifts the whole row of levels together.
		sliderpage = new GameObject();
		sliderpage.transform.position = new Vector3(0,0,0.2f);
		sliderpage.name = "slider";
		for(int i=0;i<5;i++)
		{
			missionNames[i] =GameObject.Find("Mission_"+(i+1)).guiTexture;
			
			missionNamesText[i] =GameObject.Find("M_"+(i+1)).guiTexture;
			
			missionInfo[i] =GameObject.Find("missionInfo"+(i+1)).guiTexture;
			// Heights are also taken from Screen.width, keeping each texture's aspect ratio the
			// same on any screen shape.
			missionNames[i].pixelInset = new Rect(0,0,Screen.width*0.13f,Screen.width*0.02f);
			
			missionNamesText[i].pixelInset = new Rect(0,0,Screen.width*0.16f,Screen.width*0.018f);
			
			missionInfo[i].pixelInset = new Rect(0,0,Screen.width*0.25f,Screen.width*0.2f);
			if(i != 0)
			{
				missionNames[i].gameObject.SetActive(false);
				missionNamesText[i].gameObject.SetActive(false);
				
				missionInfo[i].gameObject.SetActive(false);
			}
		}
		chapter1 = GameObject.Find("Chapter1").guiTexture;
		// Chapter tiles are square, a quarter of the screen width on each side, e.g. 320 by 320
		// pixels on a 1280-wide screen.
		chapter1.pixelInset = new Rect (0,0,Screen.width*0.25f,Screen.width*0.25f);
		chapter2 = GameObject.Find("Chapter2").guiTexture;
		chapter2.pixelInset = new Rect (0,0,Screen.width*0.25f,Screen.width*0.25f);
		chapter3 = GameObject.Find("Chapter3").guiTexture;
		chapter3.pixelInset = new Rect (0,0,Screen.width*0.25f,Screen.width*0.25f);
		chapter4 = GameObject.Find("Chapter4").guiTexture;
		chapter4.pixelInset = new Rect (0,0,Screen.width*0.25f,Screen.width*0.25f);
		chapter5 = GameObject.Find("Chapter5").guiTexture;
		chapter5.pixelInset = new Rect (0,0,Screen.width*0.25f,Screen.width*0.25f);

		leftArrow = GameObject.Find("left_arrow").guiTexture;
		leftArrow.pixelInset = new Rect(0,0,Screen.width*0.05f,Screen.width*0.05f);
		
		rightArrow = GameObject.Find("right_arrow").guiTexture;
		rightArrow.pixelInset = new Rect(0,0,Screen.width*0.05f,Screen.width*0.05f);

		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn = GUIUtils.FindAndFit("moregames_btn");
		moregames_btn.transform.position = new Vector3(0.755f,-2,0.4f);
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0,"time",0.5f,"easeType","easeOutExpo","delay",1.2f));

		icon1 = GameObject.Find("icon1").guiTexture;
		icon1.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		// Each icon's world x is set before it is parented, and reparenting keeps that world
		// position, so these x values are offsets along the strip measured with the slider at 0.
		// Icons 1 to 4 sit at 0.07 to 0.74, later groups start further right past 1.0 and are
		// reached by shifting the slider left.
		icon1.transform.position = new Vector3(0.07f,0.35f,0.1f);
		icon1.transform.parent = sliderpage.transform;

		levelGlow = GameObject.Find("glow_level").guiTexture;
		levelGlow.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		levelGlow.transform.parent = sliderpage.transform;
		// Captured after parenting, while the slider is still at x 0, so this is the glow's rest
		// position in world space.
		initPosLevelGlow = levelGlow.transform.position;

		icon2 = GameObject.Find("icon2").guiTexture;
		icon2.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon2.transform.position = new Vector3(0.27f,0.35f,0.1f);
		icon2.transform.parent = sliderpage.transform;
		lock2 = GameObject.Find("lock2").guiTexture;
		lock2.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		// Each lock overlay is a child of its icon so it moves with the slider, and it is shown
		// only while the matching locks entry is true; lock2 follows locks[1], and so on up to
		// lock16 with locks[15].
		lock2.transform.parent = icon2.transform;
		lock2.transform.position = new Vector3(0,0,0.1f);
		lock2.gameObject.SetActive(locks[1]);

		icon3 = GameObject.Find("icon3").guiTexture;
		icon3.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon3.transform.position = new Vector3(0.47f,0.35f,0.1f);
		icon3.transform.parent = sliderpage.transform;
		lock3 = GameObject.Find("lock3").guiTexture;
		lock3.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock3.transform.parent = icon3.transform;
		lock3.transform.position = new Vector3(0,0,0.1f);
		lock3.gameObject.SetActive(locks[2]);
		
		icon4 = GameObject.Find("icon4").guiTexture;
		icon4.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon4.transform.position = new Vector3(0.74f,0.35f,0.1f);
		icon4.transform.parent = sliderpage.transform;
		lock4 = GameObject.Find("lock4").guiTexture;
		lock4.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock4.transform.parent = icon4.transform;
		lock4.transform.position = new Vector3(0,0,0.1f);
		lock4.gameObject.SetActive(locks[3]);
		
		
		icon5 = GameObject.Find("icon5").guiTexture;
		icon5.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon5.transform.position = new Vector3(0.94f,0.35f,0.1f);
		icon5.transform.parent = sliderpage.transform;
		lock5 = GameObject.Find("lock5").guiTexture;
		lock5.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock5.transform.parent = icon5.transform;
		lock5.transform.position = new Vector3(0,0,0.1f);
		lock5.gameObject.SetActive(locks[4]);
		
		icon6 = GameObject.Find("icon6").guiTexture;
		icon6.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon6.transform.position = new Vector3(1.14f,0.35f,0.1f);
		icon6.transform.parent = sliderpage.transform;
		lock6 = GameObject.Find("lock6").guiTexture;
		lock6.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock6.transform.parent = icon6.transform;
		lock6.transform.position = new Vector3(0,0,0.1f);
		lock6.gameObject.SetActive(locks[5]);
		
		icon7 = GameObject.Find("icon7").guiTexture;
		icon7.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon7.transform.position = new Vector3(1.54f,0.35f,0.1f);
		icon7.transform.parent = sliderpage.transform;
		lock7 = GameObject.Find("lock7").guiTexture;
		lock7.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock7.transform.parent = icon7.transform;
		lock7.transform.position = new Vector3(0,0,0.1f);
		lock7.gameObject.SetActive(locks[6]);
		
		icon8 = GameObject.Find("icon8").guiTexture;
		icon8.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon8.transform.position = new Vector3(1.74f,0.35f,0.1f);
		icon8.transform.parent = sliderpage.transform;
		lock8 = GameObject.Find("lock8").guiTexture;
		lock8.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock8.transform.parent = icon8.transform;
		lock8.transform.position = new Vector3(0,0,0.1f);
		lock8.gameObject.SetActive(locks[7]);

		icon9 = GameObject.Find("icon9").guiTexture;
		icon9.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon9.transform.position = new Vector3(1.94f,0.35f,0.1f);
		icon9.transform.parent = sliderpage.transform;
		lock9 = GameObject.Find("lock9").guiTexture;
		lock9.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock9.transform.parent = icon9.transform;
		lock9.transform.position = new Vector3(0,0,0.1f);
		lock9.gameObject.SetActive(locks[8]);
		
		icon10 = GameObject.Find("icon10").guiTexture;
		icon10.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon10.transform.position = new Vector3(2.35f,0.35f,0.1f);
		icon10.transform.parent = sliderpage.transform;
		lock10 = GameObject.Find("lock10").guiTexture;
		lock10.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock10.transform.parent = icon10.transform;
		lock10.transform.position = new Vector3(0,0,0.1f);
		lock10.gameObject.SetActive(locks[9]);
		
		icon11 = GameObject.Find("icon11").guiTexture;
		icon11.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon11.transform.position = new Vector3(2.55f,0.35f,0.1f);
		icon11.transform.parent = sliderpage.transform;
		lock11 = GameObject.Find("lock11").guiTexture;
		lock11.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock11.transform.parent = icon11.transform;
		lock11.transform.position = new Vector3(0,0,0.1f);
		lock11.gameObject.SetActive(locks[10]);
		
		icon12 = GameObject.Find("icon12").guiTexture;
		icon12.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon12.transform.position = new Vector3(2.75f,0.35f,0.1f);
		icon12.transform.parent = sliderpage.transform;
		lock12 = GameObject.Find("lock12").guiTexture;
		lock12.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock12.transform.parent = icon12.transform;
		lock12.transform.position = new Vector3(0,0,0.1f);
		lock12.gameObject.SetActive(locks[11]);
		
		icon13 = GameObject.Find("icon13").guiTexture;
		icon13.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon13.transform.position = new Vector3(3.17f,0.35f,0.1f);
		icon13.transform.parent = sliderpage.transform;
		lock13 = GameObject.Find("lock13").guiTexture;
		lock13.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock13.transform.parent = icon13.transform;
		lock13.transform.position = new Vector3(0,0,0.1f);
		lock13.gameObject.SetActive(locks[12]);
		
		icon14 = GameObject.Find("icon14").guiTexture;
		icon14.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon14.transform.position = new Vector3(3.37f,0.35f,0.1f);
		icon14.transform.parent = sliderpage.transform;
		lock14 = GameObject.Find("lock14").guiTexture;
		lock14.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock14.transform.parent = icon14.transform;
		lock14.transform.position = new Vector3(0,0,0.1f);
		lock14.gameObject.SetActive(locks[13]);
		
		icon15 = GameObject.Find("icon15").guiTexture;
		icon15.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon15.transform.position = new Vector3(3.57f,0.35f,0.1f);
		icon15.transform.parent = sliderpage.transform;
		lock15 = GameObject.Find("lock15").guiTexture;
		lock15.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		lock15.transform.parent = icon15.transform;
		lock15.transform.position = new Vector3(0,0,0.1f);
		lock15.gameObject.SetActive(locks[14]);
		
		icon16 = GameObject.Find("icon16").guiTexture;
		icon16.pixelInset = new Rect(0,0,Screen.width*0.2f,Screen.width*0.2f);
		icon16.transform.position = new Vector3(2.82f,0.23f,0.1f);
		icon16.transform.parent = sliderpage.transform;
		lock16 = GameObject.Find("lock16").guiTexture;
		lock16.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		lock16.transform.position = new Vector3(0.1f,0,0.15f);
		lock16.transform.parent = icon16.transform;
		lock16.gameObject.SetActive(locks[15]);
	
	}
	/// <summary>
	/// Toggles icons 1 to 12 active depending on their current viewport x: icons 1 to 8 are hidden
	/// outside -0.2..1 and icons 9 to 12 outside 0..1; icons 13 to 16 are not touched. For example,
	/// with the slider at -0.6969, icon1 sits at 0.07 - 0.6969 = -0.627 and is hidden, while icon6
	/// at 1.14 - 0.6969 = 0.443 stays visible.
	/// </summary>
	void hideUnnecessary()
	{
		if(icon1.transform.position.x <-0.2f || icon1.transform.position.x>1)
		{
			icon1.gameObject.SetActive(false);
		}
		else icon1.gameObject.SetActive(true);
		
		if(icon2.transform.position.x <-0.2f || icon2.transform.position.x>1)
		{
			icon2.gameObject.SetActive(false);
		}
		else icon2.gameObject.SetActive(true);
		
		if(icon3.transform.position.x <-0.2f || icon3.transform.position.x>1)
		{
			icon3.gameObject.SetActive(false);
		}
		else icon3.gameObject.SetActive(true);
		
		if(icon4.transform.position.x <-0.2f || icon4.transform.position.x>1)
		{
			icon4.gameObject.SetActive(false);
		}
		else icon4.gameObject.SetActive(true);
		
		if(icon5.transform.position.x <-0.2f || icon5.transform.position.x>1)
		{
			icon5.gameObject.SetActive(false);
		}
		else icon5.gameObject.SetActive(true);
		
		if(icon6.transform.position.x <-0.2f || icon6.transform.position.x>1)
		{
			icon6.gameObject.SetActive(false);
		}
		else icon6.gameObject.SetActive(true);
		
		if(icon7.transform.position.x <-0.2f || icon7.transform.position.x>1)
		{
			icon7.gameObject.SetActive(false);
		}
		else icon7.gameObject.SetActive(true);
		
		if(icon8.transform.position.x <-0.2f || icon8.transform.position.x>1)
		{
			icon8.gameObject.SetActive(false);
		}
		else icon8.gameObject.SetActive(true);
		
		if(icon9.transform.position.x <0f || icon9.transform.position.x>1)
		{
			icon9.gameObject.SetActive(false);
		}
		else icon9.gameObject.SetActive(true);
		
		if(icon10.transform.position.x <0f || icon10.transform.position.x>1)
		{
			icon10.gameObject.SetActive(false);
		}
		else icon10.gameObject.SetActive(true);
		
		if(icon11.transform.position.x <0f || icon11.transform.position.x>1)
		{
			icon11.gameObject.SetActive(false);
		}
		else icon11.gameObject.SetActive(true);
		
		if(icon12.transform.position.x <0f || icon12.transform.position.x>1)
		{
			icon12.gameObject.SetActive(false);
		}
		else icon12.gameObject.SetActive(true);
	}
	/// <summary>
	/// dataBaseInit must run before findObjs because findObjs sets each lock overlay's visibility
	/// from locks. The slider stays hidden until a chapter is chosen.
	/// </summary>
	void Start () {
		dataBaseInit ();
		// With multi-touch off, only a single touch drives the mouse-style input used throughout
		// this class.
		Input.multiTouchEnabled = false;
		findObjs();
		sliderpage.SetActive(false);
		buttonClick = GameState.ChapterSelection;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		// In ChapterSelection both handlers run in the same frame, so a chapter tap changes
		// buttonClick before levelSelect reads it; islevelselect is what keeps that same tap from
		// selecting a level.
		switch(buttonClick)
		{
		case GameState.ChapterSelection:
			selectChapters();
			levelSelect();
			break;
		case GameState.LevelSelection:
			levelPos();
			
			levelSelect();
			break;
		}
		
		// Checked in both states, and ignored while WebViewTest.ismoreGamesShowing is set, so taps
		// on the open more-games view do not reopen it.
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				print("this is moregames button");
				gameConfigs.moreGames();
			}
		}
	}
	
	/// <summary>
	/// Handles a press on the chapter screen. The arrows keep currentMenu inside 0..4: left acts
	/// only above 0 and right only below 4. Their alpha is refreshed only when a press happens,
	/// dimmed to 0.1 at either end and full otherwise.
	/// </summary>
	void selectChapters()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(SwipeControlLevelSelection.currentMenu > 0)
			{
				iTween.FadeTo(leftArrow.gameObject,iTween.Hash("alpha",1,"time",0,"delay",0));
				if(leftArrow.GetScreenRect().Contains(Input.mousePosition))
				{
					// Stepping left from 1 gives 0, and the check just below then dims the left
					// arrow during the same press.
					SwipeControlLevelSelection.currentMenu--;
					// Shows the name, caption and info textures for the new currentMenu index and
					// hides the other four.
					for(int i=0;i<5;i++)
					{
						if(i != SwipeControlLevelSelection.currentMenu)
						{
							missionNames[i].gameObject.SetActive(false);
							missionNamesText[i].gameObject.SetActive(false);
							
							missionInfo[i].gameObject.SetActive(false);
						}
						else
						{
							missionNames[i].gameObject.SetActive(true);
							missionNamesText[i].gameObject.SetActive(true);
							
							missionInfo[i].gameObject.SetActive(true);
						}
					}
					arrowclick = true;
					// arrowClickFunction clears arrowclick one second later, so chapter taps are
					// ignored for that second.
					Invoke("arrowClickFunction",1f);
				}
				firstTime = true;
				
			}
			if(SwipeControlLevelSelection.currentMenu == 0){
				iTween.FadeTo(leftArrow.gameObject,iTween.Hash("alpha",0.1f,"time",0,"delay",0));
			}
			if(SwipeControlLevelSelection.currentMenu <4)
			{
				iTween.FadeTo(rightArrow.gameObject,iTween.Hash("alpha",1.0f,"time",0,"delay",0));
				if(rightArrow.GetScreenRect().Contains(Input.mousePosition))
				{
					SwipeControlLevelSelection.currentMenu++;
					for(int i=0;i<5;i++)
					{
						if(i != SwipeControlLevelSelection.currentMenu)
						{
							missionNames[i].gameObject.SetActive(false);
							missionNamesText[i].gameObject.SetActive(false);
							
							missionInfo[i].gameObject.SetActive(false);
						}
						else
						{
							missionNames[i].gameObject.SetActive(true);
							missionNamesText[i].gameObject.SetActive(true);
							
							missionInfo[i].gameObject.SetActive(true);
						}
					}
					arrowclick = true;
					Invoke("arrowClickFunction",1f);
				}
			}
			if(SwipeControlLevelSelection.currentMenu == 4)
			{
				iTween.FadeTo(rightArrow.gameObject,iTween.Hash("alpha",0.1f,"time",0,"delay",0));
			}
			// A chapter tap hides the chapter strip, shows the slider, swaps the back button to
			// the home texture, stores that chapter's slider offset and switches state; the
			// offsets grow more negative for later chapters so their icons move into view.
			if(chapter1.GetScreenRect().Contains(Input.mousePosition) && !arrowclick)
			{
				chapterSlider.SetActive(false);
				backbtn.texture = Resources.Load("homebtn")as Texture2D;
				sliderpage.SetActive(true);
				// With the slider at -0.034, icons 1 to 4 land at about 0.036, 0.236, 0.436 and
				// 0.706 across the screen.
				sliderXPos =-0.034f;
				buttonClick = GameState.LevelSelection;
				islevelselect = true;
				// delay clears islevelselect after 0.2 s, which is when icon presses start
				// registering.
				Invoke("delay",0.2f);
				
			}
			if(chapter2.GetScreenRect().Contains(Input.mousePosition) && !arrowclick)
			{
				backbtn.texture = Resources.Load("homebtn")as Texture2D;
				chapterSlider.SetActive(false);
				sliderpage.SetActive(true);
				sliderXPos =-0.6969f;
				buttonClick = GameState.LevelSelection;
				islevelselect = true;
				Invoke("delay",0.2f);
				
			}
			if(chapter3.GetScreenRect().Contains(Input.mousePosition) && !arrowclick)
			{
				backbtn.texture = Resources.Load("homebtn")as Texture2D;
				chapterSlider.SetActive(false);
				sliderpage.SetActive(true);
				sliderXPos =-1.49f;
				buttonClick = GameState.LevelSelection;
				islevelselect = true;
				Invoke("delay",0.2f);
			}
			if(chapter4.GetScreenRect().Contains(Input.mousePosition) && !arrowclick)
			{
				backbtn.texture = Resources.Load("homebtn")as Texture2D;
				chapterSlider.SetActive(false);
				sliderpage.SetActive(true);
				sliderXPos = -2.3f;
				buttonClick = GameState.LevelSelection;
				islevelselect = true;
				Invoke("delay",0.2f);
			}
			
			if(chapter5.GetScreenRect().Contains(Input.mousePosition) && !arrowclick)
			{
				backbtn.texture = Resources.Load("homebtn")as Texture2D;
				chapterSlider.SetActive(false);
				sliderpage.SetActive(true);
				sliderXPos = -3.12f;
				buttonClick = GameState.LevelSelection;
				islevelselect = true;
				Invoke("delay",0.2f);
			}
			
		}
	}
	/// <summary>
	/// Invoked 0.2 s after a chapter is chosen to let icon presses register again.
	/// </summary>
	void delay()
	{
		islevelselect = false;
	}
	/// <summary>
	/// Invoked one second after an arrow tap to let chapter taps through again.
	/// </summary>
	void arrowClickFunction()
	{
		arrowclick = false;
	}
	/// <summary>
	/// Runs every frame in LevelSelection, so the slider stays exactly at the offset chosen by the
	/// chapter tap.
	/// </summary>
	void levelPos()
	{
		sliderpage.transform.position = new Vector3(sliderXPos,0,0.2f);
	}
	/// <summary>
	/// Handles the back button in both states and level presses and releases in LevelSelection. A
	/// level starts only when the press landed on an icon, recorded in clickedon and directclick,
	/// and the following release finds that icon unlocked.
	/// </summary>
	void levelSelect()
	{
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			
			if(backbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// The texture goes back to "backbtn" before the switch, undoing the "homebtn" swap
				// made when a chapter was chosen.
				backbtn.texture = Resources.Load("backbtn")as Texture2D;

				switch(buttonClick)
				{
				case GameState.ChapterSelection:
					Application.LoadLevel("menupage");
					break;
				case GameState.LevelSelection:
					// Backing out of level selection clears the chosen level, returns the glow to
					// its rest position and shows the chapter strip again. Because buttonClick
					// becomes ChapterSelection here, the icon checks below are skipped for this
					// same press.
					GameController.leveltoload =0;
					levelGlow.transform.position = initPosLevelGlow;
					chapterSlider.SetActive(true);
					sliderpage.SetActive(false);
					buttonClick = GameState.ChapterSelection;
					break;
				}
				
			}
			// Press height as a fraction of the screen; e.g. y = 540 on a 1080-high screen gives
			// 0.5, inside the 0.2 to 0.75 band.
			float touchY = Input.mousePosition.y/Screen.height;
				if(touchY>0.2f && touchY<0.75f)
				{
					mousedown = true;
					inix = Input.mousePosition.x;
				}
			// Icon presses count only inside TouchArea, after the 0.2 s guard, and only in level
			// selection. If several icon rectangles contain the point, the last matching check
			// wins because each one overwrites clickedon.
			if(TouchArea.GetScreenRect().Contains(Input.mousePosition))
			{
				
				if(islevelselect == false)
				{
					if(buttonClick == GameState.LevelSelection)
					{
						
						if(icon1.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon ="icon1";
							directclick = true;
						}
						if(icon2.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon2";
							directclick = true;
						}
						if(icon3.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon3";
							directclick = true;
						}
						if(icon4.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon4";
							directclick = true;
						}
						if(icon5.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon5";
							directclick = true;
						}
						if(icon6.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon6";
							directclick = true;
						}
						if(icon7.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon7";
							directclick = true;
						}
						if(icon8.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon8";
							directclick = true;
						}
						if(icon9.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon9";
							directclick = true;
						}
						if(icon10.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon10";
							directclick = true;
						}
						if(icon11.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon11";
							directclick = true;
						}
						if(icon12.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon12";
							directclick = true;
						}
						if(icon13.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon13";
							directclick = true;
						}
						if(icon14.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon14";
							directclick = true;
						}
						if(icon15.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon15";
							directclick = true;
						}
						if(icon16.GetScreenRect().Contains(Input.mousePosition))
						{
							clickedon = "icon16";
							directclick = true;
						}

						
					}
				}
				
			}
			
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			// Releases on the chapter screen are ignored here; in level selection every release
			// clears mousedown and consumes any recorded icon press.
			if(buttonClick != GameState.ChapterSelection)
			{
				mousedown = false;
				
				if(directclick)
				{
					// icon1 needs no lock check: the initializer and every branch of dataBaseInit
					// leave locks[0] false.
					if(clickedon == "icon1")
					{
						levelGlow.transform.position = icon1.transform.position;
						GameController.leveltoload = 1;
						// The glow is moved onto the chosen icon first, and onplay runs 0.2 s
						// later so the highlight shows before the scene changes.
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon2" && locks[1] == false)
					{
						levelGlow.transform.position = icon2.transform.position;
						GameController.leveltoload = 2;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon3" && locks[2] == false)
					{
						levelGlow.transform.position = icon3.transform.position;
						GameController.leveltoload = 3;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon4"&& locks[3] == false)
					{
						levelGlow.transform.position = icon4.transform.position;
						GameController.leveltoload = 4;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon5"&& locks[4] == false)
					{
						levelGlow.transform.position = icon5.transform.position;
						GameController.leveltoload = 5;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon6"&& locks[5] == false)
					{
						levelGlow.transform.position = icon6.transform.position;
						GameController.leveltoload = 6;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon7"&& locks[6] == false)
					{
						levelGlow.transform.position = icon7.transform.position;
						GameController.leveltoload = 7;
						Invoke("onplay",0.2f);
					}
					
					if(clickedon == "icon8"&& locks[7] == false)
					{
						levelGlow.transform.position = icon8.transform.position;
						GameController.leveltoload = 8;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon9"&& locks[8] == false)
					{
						levelGlow.transform.position = icon9.transform.position;
						GameController.leveltoload = 9;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon10"&& locks[9] == false)
					{
						levelGlow.transform.position = icon10.transform.position;
						GameController.leveltoload = 10;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon11"&& locks[10] == false)
					{
						levelGlow.transform.position = icon11.transform.position;
						GameController.leveltoload = 11;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon12"&& locks[11] == false)
					{
						levelGlow.transform.position = icon12.transform.position;
						GameController.leveltoload = 12;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon13"&& locks[12] == false)
					{
						levelGlow.transform.position = icon13.transform.position;
						GameController.leveltoload = 13;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon14"&& locks[13] == false)
					{
						levelGlow.transform.position = icon14.transform.position;
						GameController.leveltoload = 14;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon15"&& locks[14] == false)
					{
						levelGlow.transform.position = icon15.transform.position;
						GameController.leveltoload = 15;
						Invoke("onplay",0.2f);
					}
					if(clickedon == "icon16"&& locks[15] == false)
					{
						GameController.leveltoload = 15;
						Invoke("onplay",0.2f);
					}
				}
				// Reset after every release in level selection, so each level start needs a fresh
				// press on an icon.
				directclick = false;
				clickedon = "none";
			}
			
		}
		
	}
	/// <summary>
	/// Shows the full-screen loading texture and then loads the "upgrade" scene; the chosen level
	/// travels in the static GameController.leveltoload.
	/// </summary>
	void onplay()
	{
		loadingpage.gameObject.SetActive(true);
		Application.LoadLevel("upgrade");
	}
	
}
