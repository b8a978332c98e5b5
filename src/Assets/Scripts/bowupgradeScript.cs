/*
 * Runs the bow shop screen, where the player pages through six bows, buys the locked ones with
 * saved money and equips one. Start reads the purchase flags, score and money from PlayerPrefs
 * into statics and lays out the GUI elements, then shows the currently equipped bow. Update turns
 * mouse presses on the arrows into calls to showBowInfo, which shows one bow's info panel, price
 * and status and picks a button through showbutton. The buy button calls selectBowOnCondition,
 * which equips the bow or charges for it and saves progress. The page index in
 * SwipeControlLevelSelection.currentMenu and the local bowType must move together, since one is
 * always the other minus one.
 */
using System;
using System.Timers;
using UnityEngine;

public class bowupgradeScript : MonoBehaviour {
	public GUITexture background;
	GUITexture bow1;
	GUITexture bow2;
	GUITexture bow3;
	GUITexture bow4;
	GUITexture bow5;
	GUITexture bow6;

	GUITexture info1;
	GUITexture info2;
	GUITexture info3;
	GUITexture info4;
	GUITexture info5;
	GUITexture info6;

	GUITexture availabletxt;
	GUITexture costtxt;

	GUITexture buybtn;
	GUITexture play_btn;
	GUITexture equip;
	GUITexture equiped;
	GUITexture whiteStrip;
	GUITexture whiteStrip2;
	GUITexture blackBg;
	GUITexture settings_btn;
	GUITexture moregames_btn;
	GUITexture backbtn;
	GUITexture leftArrow;
	GUITexture rightArrow;
	GUITexture nextbtn;
	GUIText bowcost;
	GUIText money;
	GUITexture loadingpage;

	int bow_to_select;
	GUIText statustext;
	GUITexture DummyBowUpgrade;
	GUITexture TransparentBG;
	GUITexture homebtn;
	/// <summary>
	/// Purchase flags are static, so they outlive this screen and are read by any script; Start
	/// always overwrites them from PlayerPrefs, and selectBowOnCondition sets them when a bow is
	/// bought.
	/// </summary>
	public static bool bow2purchased = false;
	public static bool bow3purchased = false;
	public static bool bow4purchased = false;
	public static bool bow5purchased = false;
	public static bool bow6purchased = false;
	/// <summary>
	/// Prices for bows 2 to 6, compared with and subtracted from GameController.moneyavailable; bow
	/// 1 has no price field and always shows a price of 0.
	/// </summary>
	int bow2cost = 3000;
	int bow3cost = 5000;
	int bow4cost = 10000;
	int bow5cost = 15000;
	int bow6cost = 20000;
	/// <summary>
	/// Bow number now shown on the page, 1 to 6; moved by the arrow clicks in Update in step with
	/// currentMenu.
	/// </summary>
	int bowType = 1;

	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so a bow counts as bought
		// only when its "bowNbuy" key holds exactly 1.
		if (PlayerPrefs.GetInt ("bow2buy") == 1) {
			bow2purchased = true;
		} else {
			bow2purchased = false;
		}
		if (PlayerPrefs.GetInt ("bow3buy") == 1) {
			bow3purchased = true;
		} else {
			bow3purchased = false;
		}
		if (PlayerPrefs.GetInt ("bow4buy") == 1) {
			bow4purchased = true;
		} else {
			bow4purchased = false;
		}
		if (PlayerPrefs.GetInt ("bow5buy") == 1) {
			bow5purchased = true;
		} else {
			bow5purchased = false;
		}
		if (PlayerPrefs.GetInt ("bow6buy") == 1) {
			bow6purchased = true;
		} else {
			bow6purchased = false;
		}

		whiteStrip = GameObject.Find ("top_white_strip").guiTexture;
		whiteStrip.pixelInset = new Rect (0, 0, Screen.width, Screen.height * 0.1f);
		
		whiteStrip2 = GameObject.Find ("top_white_strip2").guiTexture;
		whiteStrip2.pixelInset = new Rect (0, 0, Screen.width, Screen.height * 0.2f);
		whiteStrip2.transform.position = new Vector3 (0, -0.093f, 0.3f);

		blackBg = GameObject.Find ("BlackBg").guiTexture;
		blackBg.pixelInset = new Rect (0, 0, Screen.width * 0.3f, Screen.height);

		// Only a positive saved value is copied; zero, negative or missing values all reset the
		// static to 0.
		if (PlayerPrefs.GetInt ("archeryscore") > 0) {
			GameController.totalscore = PlayerPrefs.GetInt ("archeryscore");
		} else {
			GameController.totalscore = 0;
		}

		if (PlayerPrefs.GetInt ("archerymoney") > 0) {
			GameController.moneyavailable = PlayerPrefs.GetInt ("archerymoney");
		} else {
			GameController.moneyavailable = 0;
		}



		// For GUITexture, pixelInset sets the size in pixels and transform.position places it in
		// viewport units from 0 to 1, so each element is sized from Screen.width or Screen.height
		// to scale with the display.
		background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		background.transform.position = new Vector3 (0, 0, 0);
		play_btn = GameObject.Find ("play_btn").guiTexture;
		play_btn = GUIUtils.FindAndFit ("play_btn");
		play_btn.transform.position = new Vector3 (0.736f, 0.00f, 0.4f);
		play_btn.transform.localScale = new Vector3 (-0.2f, -0.1f, 1);
		// Both tweens wait 1.4 seconds, then fade the play button to 0.6 alpha and shrink its
		// scale from the small negative value set above to zero, leaving its size to pixelInset
		// alone.
		iTween.FadeTo (play_btn.gameObject, iTween.Hash ("alpha", 0.6f, "time", 0.5f, "delay", 1.4f));
		iTween.ScaleTo (play_btn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1.4f));
		
		moregames_btn = GameObject.Find ("moregames_btn").guiTexture;
		moregames_btn = GUIUtils.FindAndFit ("moregames_btn");
		moregames_btn.transform.position = new Vector3 (0.49f, -2f, 0.4f);
		// Starts below the screen at y -2 and slides up to y 0 after 1.2 seconds.
		iTween.MoveTo (moregames_btn.gameObject, iTween.Hash ("y", 0, "time", 0.5f, "easeType", "easeOutExpo", "delay", 1.2f));

		leftArrow = GameObject.Find ("left_arrow").guiTexture;
		leftArrow.pixelInset = new Rect (0, 0, Screen.width * 0.05f, Screen.width * 0.05f);

		rightArrow = GameObject.Find ("right_arrow").guiTexture;
		rightArrow.pixelInset = new Rect (0, 0, Screen.width * 0.05f, Screen.width * 0.05f);

		availabletxt = GameObject.Find ("available_txt").guiTexture;
		availabletxt.pixelInset = new Rect (0, 0, (Screen.width*0.125f), Screen.width*0.09f);
		availabletxt.transform.position = new Vector3 (0.78f, 0.35f, 2f);

		info1 = GameObject.Find ("bowinfo1").guiTexture;
		info1.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info1.transform.position = new Vector3 (0.76f, 0.605f,3);
		// Only the first info panel starts active; showBowInfo later switches exactly one panel on
		// for the bow being shown.
		info1.gameObject.SetActive (true);

		info2 = GameObject.Find ("bowinfo2").guiTexture;
		info2.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info2.transform.position = new Vector3 (0.76f, 0.605f, 3);
		info2.gameObject.SetActive (false);

		info3 = GameObject.Find ("bowinfo3").guiTexture;
		info3.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info3.transform.position = new Vector3 (0.76f, 0.605f, 3);
		info3.gameObject.SetActive (false);

		info4 = GameObject.Find ("bowinfo4").guiTexture;
		info4.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info4.transform.position = new Vector3 (0.76f, 0.605f, 3);
		info4.gameObject.SetActive (false);

		info5 = GameObject.Find ("bowinfo5").guiTexture;
		info5.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info5.transform.position = new Vector3 (0.76f, 0.605f, 3);
		info5.gameObject.SetActive (false);

		info6 = GameObject.Find ("bowinfo6").guiTexture;
		info6.pixelInset = new Rect (0, 0, (Screen.width*0.2f), Screen.width*0.12f);
		info6.transform.position = new Vector3 (0.76f, 0.605f, 3);
		info6.gameObject.SetActive (false);

		costtxt = GameObject.Find ("cost").guiTexture;
		costtxt.pixelInset = new Rect (0, 0, (Screen.width*0.04f), (Screen.width*0.04f));
		costtxt.transform.position = new Vector3 (0.85f, 0.932f, 0.4f);

		bowcost = GameObject.Find ("bowcost").guiText;
		 
		bowcost.fontSize = Mathf.RoundToInt (Screen.height * 0.05f);
		bowcost.transform.position = new Vector3 (0.85f, 0.42f, 3f);

		money = GameObject.Find ("money").guiText;
		 
		money.fontSize = Mathf.RoundToInt (Screen.height * 0.04f);
		money.transform.position = new Vector3 (0.94f, 0.96f, 0.4f);
		money.text = GameController.moneyavailable.ToString ();

		buybtn = GameObject.Find ("buybtn").guiTexture;
		buybtn.pixelInset = new Rect (0, 0, (Screen.width*0.1f), Screen.width*0.05f);
		buybtn.transform.position = new Vector3 (0.81f, 0.24f, 0.5f);
		// The buy, equip and equipped buttons share one position and start hidden; showbutton
		// makes just one of them visible at a time.
		buybtn.gameObject.SetActive (false);

		equip = GameObject.Find ("equip").guiTexture;
		equip.pixelInset = new Rect (0, 0, (Screen.width*0.1f), Screen.width*0.05f);
		equip.transform.position = new Vector3 (0.81f, 0.24f, 0.5f);
		equip.gameObject.SetActive (false);

		equiped = GameObject.Find ("equiped").guiTexture;
		equiped.pixelInset = new Rect (0, 0, (Screen.width*0.1f), Screen.width*0.05f);
		equiped.transform.position = new Vector3 (0.81f, 0.24f, 0.5f);
		equiped.gameObject.SetActive (false);

		backbtn = GameObject.Find ("backbtn").guiTexture;
		backbtn.pixelInset = new Rect (0, 0, Screen.width * 0.1f, Screen.height * 0.08f);
		backbtn.transform.position = new Vector3 (0, -1f, 0.5f);
		// The back button starts below the screen at y -1 and slides to y 0.93 after 0.2 seconds.
		iTween.MoveTo (backbtn.gameObject, iTween.Hash ("y", 0.93f, "time", 0.5f, "easeType", "easeOutExpo", "delay", 0.2f));

		statustext = GameObject.Find ("statustext").guiText;
		statustext.fontSize = Mathf.RoundToInt (Screen.height * 0.05f);
		statustext.transform.position = new Vector3 (0.52f, 0.54f, 4f);
		TransparentBG = GameObject.Find ("TransparentBG").guiTexture;
		// The strip behind the status text is only 0.2 percent of the screen width tall;
		// showBowInfo and selectBowOnCondition turn it on and off with the status text.
		TransparentBG.pixelInset = new Rect (0, 0, Screen.width * 0.48f, Screen.width * 0.002f);
		TransparentBG.transform.position = new Vector3 (0.18f, 0.528f, 4f);

		loadingpage = GameObject.Find ("loading..").guiTexture;
		loadingpage.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		loadingpage.transform.position = new Vector3 (0, 0, 10);
		// The loading overlay is kept hidden until the play button is pressed in Update.
		loadingpage.gameObject.SetActive (false);
		// The page opens on the equipped bow: for example currentBow 4 gives bowType 4, menu index
		// 3, and showBowInfo(4).
		bowType = BowSwitcher.currentBow;
		SwipeControlLevelSelection.currentMenu = bowType - 1;
		showBowInfo (BowSwitcher.currentBow);

		gameConfigs.mee.runActions (gameConfigs.OTHER_page);
	}

	/// <summary>
	/// Shows bow cbow from 1 to 6 and records it in bow_to_select for the buy button; any other
	/// value leaves the screen unchanged. A bought bow gets "equiped" if it matches
	/// BowSwitcher.currentBow, otherwise "equip"; an unbought bow shows its status text and the buy
	/// button.
	/// </summary>
	public void showBowInfo (int cbow) {
		// Bow 1 needs no purchase, so it has no status text and only the equip or equipped button.
		if (cbow == 1) {
			bow_to_select = 1;
			bowcost.text = "0";
			info1.gameObject.SetActive (true);
			info2.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);
			statustext.text = string.Empty;
			TransparentBG.gameObject.SetActive (false);
			if (BowSwitcher.currentBow == 1) {
				showbutton ("equiped");
			} else {
				showbutton ("equip");
			}
		}
		if (cbow == 2) {
			bow_to_select = 2;
			bowcost.text = bow2cost.ToString ();
			info1.gameObject.SetActive (false);
			info2.gameObject.SetActive (true);
			info3.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);
			if (bow2purchased) {
				TransparentBG.gameObject.SetActive (false);
				statustext.text = string.Empty;
				if (BowSwitcher.currentBow == 2) {
					showbutton ("equiped");
				} else {
					showbutton ("equip");
				}
			} else {
			TransparentBG.gameObject.SetActive (true);
				// With 4000 money and bow2cost 3000 this shows "AVAILABLE"; with 2000 it shows
				// "NOT  ENOUGH MONEY". The buy button appears in both cases, and
				// selectBowOnCondition checks the money again before charging.
				if (GameController.moneyavailable >= bow2cost) {
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				} else {
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}
		}

		// Same steps as bow 2, using bow3cost and bow3purchased.
		if (cbow == 3) {
			bow_to_select = 3;
			bowcost.text = bow3cost.ToString ();
			info1.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			info3.gameObject.SetActive (true);
			info4.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);
			if (bow3purchased) {
				TransparentBG.gameObject.SetActive (false);
				statustext.text = string.Empty;
				if (BowSwitcher.currentBow == 3) {
					showbutton ("equiped");
				} else {
					showbutton ("equip");
				}
			} else {
			TransparentBG.gameObject.SetActive (true);
				if (GameController.moneyavailable >= bow3cost) {
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				} else {
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}
		}
		// Same steps as bow 2, using bow4cost and bow4purchased.
		if (cbow == 4) {
			bow_to_select = 4;
			bowcost.text = bow4cost.ToString ();
			info1.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			info4.gameObject.SetActive (true);
			info5.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);
			if (bow4purchased) {
				TransparentBG.gameObject.SetActive (false);
				statustext.text = string.Empty;
				if (BowSwitcher.currentBow == 4) {
					showbutton ("equiped");
				} else {
					showbutton ("equip");
				}
			} else {
			TransparentBG.gameObject.SetActive (true);
				if (GameController.moneyavailable >= bow4cost) {
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				} else {
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}
		}

		// Same steps as bow 2, using bow5cost and bow5purchased.
		if (cbow == 5) {
			bow_to_select = 5;
			bowcost.text = bow5cost.ToString ();
			info1.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			info5.gameObject.SetActive (true);
			info6.gameObject.SetActive (false);
			if (bow5purchased) {
				TransparentBG.gameObject.SetActive (false);
				statustext.text = string.Empty;
				if (BowSwitcher.currentBow == 5) {
					showbutton ("equiped");
				} else {
					showbutton ("equip");
				}
			} else {
			TransparentBG.gameObject.SetActive (true);
				if (GameController.moneyavailable >= bow5cost) {
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				} else {
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}
		}
		// Same steps as bow 2, using bow6cost and bow6purchased.
		if (cbow == 6) {
			bow_to_select = 6;
			bowcost.text = bow6cost.ToString ();
			info1.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			info6.gameObject.SetActive (true);
			if (bow6purchased) {
				TransparentBG.gameObject.SetActive (false);
				statustext.text = string.Empty;
				if (BowSwitcher.currentBow == 6) {
					showbutton ("equiped");
				} else {
					showbutton ("equip");
				}
			} else {
			TransparentBG.gameObject.SetActive (true);
				if (GameController.moneyavailable >= bow6cost) {
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				} else {
					statustext.text = "NOT  ENOUGH  MONEY";
					showbutton ("buy");
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Acts only on the frame the left button goes down, and ignores every click while the more
		// games view is showing.
		if (Input.GetMouseButtonDown (0) && !WebViewTest.ismoreGamesShowing) {
			//Left Clicked
			
			if (SwipeControlLevelSelection.currentMenu > 0) {
				// The left arrow moves back only when the page index is above 0, so from index 1 a
				// click lands on index 0 and bow 1.
				if (leftArrow.GetScreenRect ().Contains (Input.mousePosition)) {
					iTween.FadeTo (rightArrow.gameObject, iTween.Hash ("alpha", 1f, 
				                                                   "time", 0f,
				                                                   "delay", 0f));
					iTween.FadeTo (leftArrow.gameObject, iTween.Hash ("alpha", 1, 
				                                                   "time", 0f,
				                                                   "delay", 0f));
				
					// currentMenu and bowType are decremented together so that bowType stays
					// currentMenu plus one.
					SwipeControlLevelSelection.currentMenu--;
					bowType--;
					showBowInfo (bowType);
				}
			}
			
			//For disappearleftarrow
			if (SwipeControlLevelSelection.currentMenu == 0) {
				{
					// After any click at index 0 the left arrow is faded to 0.1 alpha, showing
					// there is no earlier bow; the arrow clicks reset both arrows to full alpha.
					iTween.FadeTo (leftArrow.gameObject, iTween.Hash ("alpha", 0.1f, 
				                                                  "time", 0f,
				                                                  "delay", 0f));
					
				}
			}
			//For Right Arrow
			if (SwipeControlLevelSelection.currentMenu < 5) {
				// The right arrow moves forward only below index 5, so the highest reachable index
				// is 5, which is bow 6.
				if (rightArrow.GetScreenRect ().Contains (Input.mousePosition)) {
					iTween.FadeTo (rightArrow.gameObject, iTween.Hash ("alpha", 1f, 
				                                                   "time", 0f,
				                                                   "delay", 0f));
					iTween.FadeTo (leftArrow.gameObject, iTween.Hash ("alpha", 1, 
				                                                   "time", 0f,
				                                                   "delay", 0f));
					SwipeControlLevelSelection.currentMenu++;
					bowType++;
					showBowInfo (bowType);
				}
			}
			//For disapearRight arrow
			if (SwipeControlLevelSelection.currentMenu == 5) {
				{
					// At the last page the right arrow is dimmed the same way as the left arrow at
					// the first.
					iTween.FadeTo (rightArrow.gameObject, iTween.Hash ("alpha", 0.1f, 
				                                                   "time", 0f,
				                                                   "delay", 0f));
				}
			}
			
			// Play removes the "BowCamera" object, shows the loading overlay and starts loading
			// "level" joined with GameController.leveltoload, such as "level3" for 3.
			if (play_btn.GetScreenRect ().Contains (Input.mousePosition)) {
				Destroy (GameObject.Find ("BowCamera"));
				loadingpage.gameObject.SetActive (true);
				Application.LoadLevelAsync ("level" + GameController.leveltoload);
			}
			if (backbtn.GetScreenRect ().Contains (Input.mousePosition)) {
				Application.LoadLevelAsync ("menupage");
			}
			// Only the buy button's rectangle leads to selectBowOnCondition.
			if (buybtn.GetScreenRect ().Contains (Input.mousePosition)) {
				selectBowOnCondition ();

			}
			if (moregames_btn.GetScreenRect ().Contains (Input.mousePosition)) {
				gameConfigs.moreGames ();
			}
			
			
		}
	}
	/// <summary>
	/// Shows one of the three buttons named "buy", "equip" or "equiped" and hides the other two;
	/// any other string changes nothing. The chosen button is set to a small negative scale and
	/// tweened back to zero over 0.5 seconds, which makes it grow into its pixelInset size.
	/// </summary>
	void showbutton (string btn) {
		if (btn == "buy") {
			buybtn.transform.localScale = new Vector3 (-0.02f, -0.02f, 0.5f);
			iTween.ScaleTo (buybtn.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.1f));
			buybtn.gameObject.SetActive (true);
			equip.gameObject.SetActive (false);
			equiped.gameObject.SetActive (false);
		}
		
		if (btn == "equip") {
			equip.transform.localScale = new Vector3 (-0.02f, -0.02f, 0.5f);
			iTween.ScaleTo (equip.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.1f));
			buybtn.gameObject.SetActive (false);
			equip.gameObject.SetActive (true);
			equiped.gameObject.SetActive (false);
		}
		if (btn == "equiped") {
			equiped.transform.localScale = new Vector3 (-0.02f, -0.02f, 0.5f);
			iTween.ScaleTo (equiped.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.1f));
			buybtn.gameObject.SetActive (false);
			equip.gameObject.SetActive (false);
			equiped.gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Acts on the bow last given to showBowInfo. A bought bow, or bow 1, becomes
	/// BowSwitcher.currentBow with "SELECTED". An unbought bow is bought only when money covers its
	/// cost; if money is short nothing changes except the status strip being turned on. Score and
	/// money are saved at the end of every call.
	/// </summary>
	void selectBowOnCondition () {
		TransparentBG.gameObject.SetActive (true);
		if (bow_to_select == 1) {
			TransparentBG.gameObject.SetActive (true);
			statustext.text = "SELECTED";
			BowSwitcher.currentBow = 1;
			showbutton ("equiped");
		}
		if (bow_to_select == 2) {
			TransparentBG.gameObject.SetActive (true);
			if (bow2purchased) {
				statustext.text = "SELECTED";
				BowSwitcher.currentBow = 2;
				showbutton ("equiped");
			} else {
				// Example: 4000 money and cost 3000 leaves 1000, equips bow 2, sets its flag and
				// writes "bow2buy" as 1 so Start reads it as bought next time.
				if (GameController.moneyavailable >= bow2cost) {
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow2cost;
					BowSwitcher.currentBow = 2;
					bow2purchased = true;
					PlayerPrefs.SetInt ("bow2buy", 1);
					// The money label is updated here because Start is the only other place that
					// sets it.
					money.text = GameController.moneyavailable.ToString ();
				}
			}
			
		}
		// Same steps as bow 2, using bow3cost, bow3purchased and "bow3buy".
		if (bow_to_select == 3) {
			if (bow3purchased) {
				statustext.text = "SELECTED";
				BowSwitcher.currentBow = 3;
				showbutton ("equiped");
			} else {
				if (GameController.moneyavailable >= bow3cost) {
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow3cost;
					BowSwitcher.currentBow = 3;
					bow3purchased = true;
					PlayerPrefs.SetInt ("bow3buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		// Same steps as bow 2, using bow4cost, bow4purchased and "bow4buy".
		if (bow_to_select == 4) {
			if (bow4purchased) {
				statustext.text = "SELECTED";
				BowSwitcher.currentBow = 4;
				showbutton ("equiped");
			} else {
				if (GameController.moneyavailable >= bow4cost) {
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow4cost;
					BowSwitcher.currentBow = 4;
					bow4purchased = true;
					PlayerPrefs.SetInt ("bow4buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		// Same steps as bow 2, using bow5cost, bow5purchased and "bow5buy".
		if (bow_to_select == 5) {
			if (bow5purchased) {
				statustext.text = "SELECTED";
				BowSwitcher.currentBow = 5;
				showbutton ("equiped");
			} else {
				if (GameController.moneyavailable >= bow5cost) {
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow5cost;
					BowSwitcher.currentBow = 5;
					bow5purchased = true;
					PlayerPrefs.SetInt ("bow5buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		// Same steps as bow 2, using bow6cost, bow6purchased and "bow6buy".
		if (bow_to_select == 6) {
			if (bow6purchased) {
				statustext.text = "SELECTED";
				BowSwitcher.currentBow = 6;
				showbutton ("equiped");
			} else {
				if (GameController.moneyavailable >= bow6cost) {
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow6cost;
					BowSwitcher.currentBow = 6;
					bow6purchased = true;
					PlayerPrefs.SetInt ("bow6buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		// The score and the new money balance are written back under the keys Start reads, so a
		// purchase survives a restart.
		PlayerPrefs.SetInt ("archeryscore", GameController.totalscore);
		PlayerPrefs.SetInt ("archerymoney", GameController.moneyavailable);
	}
}
