using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayLeadsToTheChapterScreen()
	{
		// Play on the menu leads to chapter selection.
		var output = new Game().Run("load menupage", "wait 3", "click play_btn", "wait 1");
		Assert.Contains("scene: chapterselection", output);
	}

	[Fact]
	public void MenuButtonsAndItsPageActions()
	{
		var game = new Game();
		// The menu interstitial shows between 1.9 and 2.1 seconds after load.
		Assert.DoesNotContain("chartboost: showInterstitial Default", game.Run("load menupage", "wait 1.9"));
		Assert.Contains("chartboost: showInterstitial Default", game.Run("wait 0.2"));
		Assert.Contains("open: http://share.example/moregames/", game.Run("click moregames_btn"));
		Assert.Contains("scene: setting", game.Run("click settings_btn", "wait 0.1"));
		Assert.Contains("scene: store", game.Run("load menupage", "wait 3", "click store_btn", "wait 0.1"));
		game.Run("load menupage", "wait 3");
		// A tap away from any button changes no scene and opens nothing.
		Assert.DoesNotContain(game.Run("tap 640 600", "wait 0.1"), l => l.StartsWith("scene") || l.StartsWith("open"));
	}

	[Theory]
	[InlineData("MenuScript")]
	[InlineData("menuScriptNSR")]
	public void MenuVariantsSignInThenShowLeaderboardAndAchievements(string menu)
	{
		var game = new Game();
		game.Run("load menupage " + menu, "wait 3");
		// Both menu scripts share the rule that the first leader click only signs in; the next one
		// shows the leaderboard.
		Assert.Contains("playgames: signed in", game.Run("click leader"));
		Assert.Contains("playgames: leaderboard YOUR_LEADERBOARD_ID_1", game.Run("click leader"));
		Assert.Contains("playgames: achievements", game.Run("click achive"));
		Assert.Contains("scene: chapterselection", game.Run("click play_btn", "wait 0.1"));
	}

	[Fact]
	public void AchievementsIconSignsInWhenSignedOut()
	{
		// When signed out, the achievements icon only signs in.
		var output = new Game().Run("load menupage MenuScript", "wait 3", "click achive");
		Assert.Contains("playgames: signed in", output);
		Assert.DoesNotContain("playgames: achievements", output);
	}

	[Fact]
	public void ChapterArrowsStopAtTheEnds()
	{
		var game = new Game();
		// Left at the first chapter stays at 0. Six right clicks stop at index 4, the fifth
		// chapter.
		game.Run("load chapterselection", "wait 1", "click left_arrow", "wait 0.1");
		Assert.Equal(0, SwipeControlLevelSelection.currentMenu);
		for (int i = 0; i < 6; i++) game.Run("click right_arrow");
		Assert.Equal(4, SwipeControlLevelSelection.currentMenu);
		string screen = game.Run("wait 0.1", "show").Single(l => l.StartsWith("on screen"));
		Assert.Contains("on screen: Chapter5, left_arrow, right_arrow", screen);
		Assert.Contains("Mission_5, M_5, missionInfo5", screen);
		game.Run("click left_arrow", "wait 1.1", "click Chapter4", "wait 0.5");
		Assert.Contains("icon10", game.Show().Single(l => l.StartsWith("on screen")));
	}

	[Fact]
	public void ChoosingALevelLoadsTheBowStoreForIt()
	{
		// With archerylocks 3, icon4 is locked. icon3 first moves the glow onto itself, and the
		// store loads between 0.1 and 0.3 seconds later.
		var game = new Game("archerylocks", "3");
		game.Run("load chapterselection", "wait 1", "click Chapter1", "wait 0.5");
		Assert.DoesNotContain("scene: upgrade", game.Run("click icon4", "wait 1"));
		Vector3 icon3 = Game.Find("icon3").transform.position;
		game.Run("click icon3", "wait 0.1");
		Assert.Equal(icon3, Game.Find("glow_level").transform.position);
		Assert.Contains("scene: upgrade", game.Run("wait 0.2"));
		Assert.Equal(3, GameController.leveltoload);
	}

	[Fact]
	public void BackGoesFromLevelsToChaptersToMenu()
	{
		var game = new Game();
		game.Run("load chapterselection", "wait 1", "click Chapter1", "wait 0.5", "click backbtn", "wait 0.1");
		Assert.Contains("Chapter1", game.Show().Single(l => l.StartsWith("on screen")));
		Assert.Contains("scene: menupage", game.Run("click backbtn", "wait 0.1"));
	}

	[Fact]
	public void OpenLevelsFollowArcheryLocks()
	{
		// The open levels are the first max(locks, 1): 0 and 1 both open one, 16 opens sixteen.
		foreach (var (locks, open) in new[] { ("0", 1), ("1", 1), ("3", 3), ("15", 15), ("16", 16) })
		{
			new Game("archerylocks", locks).Run("load chapterselection", "wait 0.1");
			Assert.Equal(open, Chapterselection.locks.Count(locked => !locked));
			Assert.All(Enumerable.Range(1, open), level => Assert.False(Chapterselection.locks[level - 1]));
		}
	}

	[Fact]
	public void BowStoreBuysAndEquipsABow()
	{
		// The second bow costs 3000, so 4000 leaves 1000. Buying also equips it, which sets
		// bowStrength to 4200 in the next level.
		var game = new Game("archerymoney", "4000");
		game.Run("load upgrade", "wait 2", "click right_arrow");
		Assert.Contains("text statustext: AVAILABLE", game.Show());
		var screen = game.Run("click buybtn", "show");
		Assert.Contains("text statustext: PURCHASED", screen);
		Assert.Contains("text money: 1000", screen);
		Assert.Equal(new[] { 1000, 1 }, new[] { Game.Pref("archerymoney"), Game.Pref("bow2buy") });
		Assert.Equal(2, BowSwitcher.currentBow);
		Assert.Contains("scene: level1", game.Run("click play_btn", "wait 0.1"));
		game.Run("wait 0.1");
		Assert.Equal(4200, GameController.bowStrength);
	}

	[Fact]
	public void BuyingNeedsTheMoneyAndABoughtBowIsEquippedFree()
	{
		// 2999 is one short of 3000, so the purchase is refused and nothing changes. bow3buy 1
		// makes bow 3 equippable at no cost.
		var game = new Game("archerymoney", "2999", "bow3buy", "1");
		game.Run("load store", "wait 2", "click right_arrow");
		Assert.Contains("text statustext: NOT  ENOUGH MONEY", game.Show());
		game.Run("click buybtn");
		Assert.Equal(new[] { 2999, 0 }, new[] { Game.Pref("archerymoney"), Game.Pref("bow2buy") });
		Assert.Equal(1, BowSwitcher.currentBow);
		var screen = game.Run("click right_arrow", "click equip", "show");
		Assert.Contains("text statustext: SELECTED", screen);
		Assert.Contains("text money: 2999", screen);
		Assert.Equal(3, BowSwitcher.currentBow);
		Assert.Contains("scene: menupage", game.Run("click backbtn", "wait 0.1"));
		game.Run("load store", "wait 2", "click right_arrow");
		Assert.Contains("text bowcost: 10000", game.Show());
	}

	[Fact]
	public void SettingsSwitchSoundAndOpenThePromoDialog()
	{
		var game = new Game();
		// The button is named for the current state: soundon turns sound off, soundoff turns it
		// back on.
		game.Run("load setting", "wait 2", "click soundon");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(GameController.mute);
		Assert.Contains("soundoff", game.Show().Single(l => l.StartsWith("on screen")));
		game.Run("click soundoff");
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(GameController.mute);
		// The promo dialog alone unlocks nothing.
		var output = game.Run("click promocode");
		Assert.Contains("android: com.example.passmsg.MainActivity.showPromoCode(Enter Promo Code to Unlock All Bows, Worth $4.99, PROMO_CODE_PLACEHOLDER)", output);
		Assert.Equal(0, Game.Pref("archerylocks"));
		Assert.Contains("scene: menupage", game.Run("click settings_backbtn", "wait 0.1"));
	}

	[Fact]
	public void ResetAsksFirst()
	{
		var game = new Game("archerylocks", "7", "archerymoney", "900", "archeryscore", "5000", "bow2buy", "1");
		// nobtn keeps every value. yesbtn sets archerylocks to 1 and the rest to 0.
		game.Run("load setting", "wait 2", "click resetbtn", "click nobtn");
		Assert.Equal(new[] { 7, 900, 5000, 1 }, new[] { "archerylocks", "archerymoney", "archeryscore", "bow2buy" }.Select(Game.Pref));
		game.Run("click resetbtn", "click yesbtn");
		Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { "archerylocks", "archerymoney", "archeryscore", "bow2buy" }.Select(Game.Pref));
	}
}
