using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class ServicesTests
{
	const string interstitial = "chartboost: showInterstitial Default";
	const string chartboostWarning = "android: com.example.passmsg.MainActivity.showToast(Check: You forgot to change ChartBoost ID's and Setup SDK)";

	[Fact]
	public void EachSceneCachesAnAdAndWarnsWhileTheIdIsThePlaceholder()
	{
		// Every scene load caches an interstitial. The ChartBoost toast appears with the default
		// CBSettings.androidAppId and goes away once any other id is set.
		var output = new Game().Run("load setting");
		Assert.Contains("chartboost: cacheInterstitial Default", output);
		Assert.Contains(chartboostWarning, output);
		var game = new Game();
		CBSettings.androidAppId = "0123456789abcdef";
		output = game.Run("load setting");
		Assert.Contains("chartboost: cacheInterstitial Default", output);
		Assert.DoesNotContain(chartboostWarning, output);
	}

	[Fact]
	public void InterstitialOnEachKindOfPage()
	{
		Assert.Contains(interstitial, new Game().Run("load store"));
		var game = new Game();
		// Store load, level start and level complete each show an interstitial.
		Assert.Contains(interstitial, game.Run("load level1", "wait 1", "click helppopup"));
		Assert.Contains(interstitial, game.Run(Game.Shots("target", "target", "jar")));
		game = new Game();
		game.Run("load level1", "wait 1", "click helppopup", "wait 49");
		// The fail page shows none at the fail sound; it shows one within the following 2.5
		// seconds.
		var output = game.Run("wait 1");
		Assert.Contains("sound: soundclipps: levelfailclip", output);
		Assert.DoesNotContain(interstitial, output);
		Assert.Contains(interstitial, game.Run("wait 2.5"));
	}

	[Fact]
	public void PlayGamesStartsWithTheSceneAndMarksTheSignIn()
	{
		var game = new Game();
		// Play games starts with the menu, but isSignG stays false until a sign-in.
		Assert.Contains("playgames: init YOUR_APP_ID", game.Run("load menupage MenuScript", "wait 3"));
		Assert.False(GSConfig.isSignG);
		game.Run("click leader");
		Assert.True(GSConfig.isSignG);
	}

	[Fact]
	public void Menu1SharesAndOpensThePromoDialog()
	{
		var game = new Game();
		game.Run("load menupage Menu1", "wait 1");
		// The four taps map to WhatsApp, Twitter, Messenger and Facebook, in that order.
		Assert.Equal(new[] { "open: whatsapp://send?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fmt%2Fwa%2F",
			"open: https://twitter.com/intent/tweet?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fmt%2Ftw%2F",
			"open: fb-messenger://share?link=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fmt%2Ffm%2F",
			"open: https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fshare.example%2Fcherryarchery%2F" },
			game.Run("tap 300 150", "tap 85 150", "tap 85 50", "tap 200 550"));
		// This promo dialog leaves archerylocks at 0 as well.
		Assert.Contains("android: com.example.passmsg.MainActivity.showPromoCode(Enter Promo code to Unlock All Levels.., 2015)", game.Run("tap 200 280"));
		Assert.Equal(0, Game.Pref("archerylocks"));
		Assert.Contains("scene: store", game.Run("tap 500 280", "wait 0.1"));
	}

	[Fact]
	public void MenuMusicStartsAfterTwoSecondsAndAgainEverySeven()
	{
		var game = new Game();
		// Menu music starts between 1.9 and 2.1 seconds and repeats 7 seconds later.
		Assert.DoesNotContain("sound: menu: menusdloop", game.Run("load menupage", "wait 1.9"));
		Assert.Contains("sound: menu: menusdloop", game.Run("wait 0.2"));
		Assert.DoesNotContain("sound: menu: menusdloop", game.Run("wait 6.8"));
		Assert.Contains("sound: menu: menusdloop", game.Run("wait 0.2"));
	}

	[Fact]
	public void LevelSoundsFollowThePlay()
	{
		var game = new Game();
		Assert.Contains("sound: soundbg: bgclip", game.Run("load level1", "wait 1", "click helppopup"));
		// A tap is a press and release, so the draw sound starts and then stops without a shot.
		Assert.Equal(new[] { "sound: soundclipps: bowpullclip", "sound stops: soundclipps" }, game.Run("tap 640 300", "wait 0.1"));
		Assert.Equal(new[] { "sound: soundclipps: bowpullclip", "sound: soundclipps: bowreleaseclip", "sound: soundclipps: arrowhitclip" }, game.Run("shoot", "hit target"));
		var output = game.Run("wait 3").Concat(game.Run(Game.Shots("target", "jar"))).ToList();
		Assert.Contains("sound: soundclipps: levelcompleteclip", output);
		// Completing the level stops the background loop.
		Assert.Contains("sound stops: soundbg", output);
	}

	[Fact]
	public void SoundOffSilencesTheGame()
	{
		var game = new Game();
		game.Run("load setting", "wait 2", "click soundon");
		// Sound off set in settings carries into later scenes: no sound line at all.
		var output = game.Run("load level1", "wait 1", "click helppopup", "shoot", "hit target", "wait 60", "load menupage", "wait 3");
		Assert.DoesNotContain(output, l => l.StartsWith("sound"));
	}

	[Fact]
	public void CountdownBeepsInTheLastTenSecondsAndStopsWithTheLevel()
	{
		var game = new Game();
		game.Run("load level1", "wait 1", "click helppopup");
		game.Run(Game.Shots("target", "target"));
		// The beep stays silent for the next 33 seconds and then plays once. It stops once the jar
		// completes the level, and again when time runs out.
		Assert.DoesNotContain("sound: beep: beepclip", game.Run("wait 33"));
		var output = game.Run("wait 3");
		Assert.Single(output, "sound: beep: beepclip");
		Assert.Equal(new[] { "sound: soundclipps: bowpullclip", "sound: soundclipps: bowreleaseclip", "sound: soundclipps: arrowhitclip", "sound stops: beep" },
			game.Run("shoot", "hit jar", "wait 1").Where(l => l.Contains("beep") || l.Contains("soundclipps")).Take(4));
		game = new Game();
		game.Run("load level1", "wait 1", "click helppopup", "wait 45");
		Assert.Contains("sound stops: beep", game.Run("wait 6"));
	}

	[Fact]
	public void DecorationsKeepMoving()
	{
		var game = new Game();
		game.Run("load menupage", "wait 0.6");
		GameObject type1 = Game.Find("type1Script"), type2 = Game.Find("type2script"), arrow = Game.Find("arrowImg"), spark = Game.Find("type3Spark1");
		// type2 grows in y from 0 to 1 between 0.6 and 1.15 seconds.
		Assert.Equal(0f, type2.transform.localScale.y, 2);
		Vector3 arrowAt = arrow.transform.position, sparkAt = spark.transform.position;
		game.Run("wait 0.55");
		Assert.Equal(1f, type2.transform.localScale.y, 2);
		Assert.NotEqual(arrowAt, arrow.transform.position);
		Assert.NotEqual(sparkAt, spark.transform.position);
		game.Run("wait 0.1");
		Assert.Equal("type1SpirteList1", type1.GetComponent<SpriteRenderer>().sprite.name);
		game.Run("wait 3.6");
		Assert.Equal("type1SpirteList0", type1.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("type4SpirteList4", Game.Find("type4Script").GetComponent<SpriteRenderer>().sprite.name);

		game.Run("load upgrade", "wait 1.6");
		Assert.Contains("text loadingTxt: Loading...", game.Show());
		// The loading dots cycle and wrap from three back to one.
		game.Run("wait 0.5");
		Assert.Contains("text loadingTxt: Loading.", game.Show());

		game.Run("load level9", "wait 1");
		Quaternion fan = Game.Find("fan").transform.rotation;
		game.Run("wait 0.1");
		Assert.NotEqual(fan, Game.Find("fan").transform.rotation);
		Assert.True(Game.Find("crow").animation.isPlaying);
	}

	[Fact]
	public void ButtonsAreFittedFromTheDesignToTheScreen()
	{
		var game = new Game();
		game.Run("load menupage", "wait 0.1");
		GUITexture button = Game.Find("settings_btn").guiTexture;
		button.pixelInset = new Rect(0, 0, 300, 100);
		// At the test screen size, fitting leaves a 300 by 100 inset unchanged.
		GUIUtils.FindAndFit("settings_btn");
		Assert.Equal(300f, button.pixelInset.width, 3);
		Assert.Equal(100f, button.pixelInset.height, 3);
		// The results agree with 200/100 = 2, 480/6.4 = 75, 1280/200 = 6.4 and 1280/100 = 12.8.
		guiControl.buttoncalculations(200, 100, 1280, 480);
		Assert.Equal(new[] { 2f, 75f, 6.4f, 12.8f }, new[] { guiControl.xval, guiControl.xdashval, guiControl.ydashval, guiControl.zval });
	}

	[Fact]
	public void EachTapSwitchesTheCamera()
	{
		var game = new Game();
		game.Run("load x testing");
		Assert.Contains("cameras: Main Camera", game.Show());
		// Each tap switches to the other camera and back.
		game.Run("tap 640 400");
		Assert.Contains("cameras: Camera", game.Show());
		game.Run("tap 640 400");
		Assert.Contains("cameras: Main Camera", game.Show());
	}
}
