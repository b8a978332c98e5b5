using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Prefs are passed as key, value pairs. Level 1 alone opens with a help popup, which has to be
	/// clicked away before play starts.
	/// </summary>
	static Game Level(int level, params string[] prefs)
	{
		var game = new Game(prefs);
		game.Run("load level" + level, "wait 1");
		if (level == 1) game.Run("click helppopup");
		return game;
	}

	/// <summary>
	/// Single throws when the label is missing or shown twice, so a duplicate text line fails the
	/// test.
	/// </summary>
	static string Text(Game game, string name) { return game.Show().Single(l => l.StartsWith("text " + name + ":")); }

	[Fact]
	public void ShootTargetsAndJarsAgainstTheClock()
	{
		var game = new Game();
		game.Run("load level1", "wait 1", "wait 2");
		// The help popup is never clicked here. The timer stays blank until the moregamesbtn
		// click, which opens no link; one second after that click the clock reads 00:49.
		Assert.Equal("text TimerText: ", Text(game, "TimerText"));
		Assert.DoesNotContain("open: http://share.example/moregames/", game.Run("click moregamesbtn", "wait 1"));
		Assert.Equal("text TimerText: 00:49", Text(game, "TimerText"));
		game.Run("tap 640 300");
		// A hit reported before any shot is refused, not scored.
		Assert.Contains("no arrow in flight", game.Run("hit target"));
		game.Run("shoot 400 0");
		// A drag of 400 to the right moves the aim between 0.1 and 10 units right.
		Assert.InRange(Game.Find("MoveAim").transform.position.x, 0.1f, 10f);
		game.Run("hit target");
		// A centre hit is worth 1000 and knocks the target rig down.
		Assert.Equal("text Score: 1000", Text(game, "Score"));
		Assert.Equal(new[] { 1000, 1, 0 }, new[] { GameController.score, GameController.num_targets, GameController.num_jars });
		Assert.True(Game.Find("targetrig").GetComponent<Animator>().GetBool("FallDown"));
		Assert.Equal("text arrowcount: 8", Text(game, "arrowcount"));
		// Later shots in a test are spaced by wait 3. A jar adds 500 (1500 - 1000), and each shot
		// uses one arrow: 8, then 7.
		game.Run("wait 3", "shoot", "hit jar");
		Assert.Equal(new[] { 1500, 1, 1 }, new[] { GameController.score, GameController.num_targets, GameController.num_jars });
		Assert.Equal("text arrowcount: 7", Text(game, "arrowcount"));
		game.Run("wait 3", "shoot", "hit ground");
		// An arrow that hits the ground is parented to it and has no rigidbody afterwards.
		GameObject arrow = Engine.SceneObjects.Last(o => o.name == "arr(Clone)");
		Assert.Equal("ground", arrow.transform.parent.name);
		Assert.Null(arrow.rigidbody);
	}

	[Fact]
	public void ScoreFallsWithDistanceFromTheCentre()
	{
		var game = Level(1);
		// An offset of 1.5, 2 scores 500 and an offset of 6, 0 scores 0. The Score text shows the
		// last hit, while GameController.score keeps the total of 500.
		game.Run("shoot", "hit target 1.5 2");
		Assert.Equal("text Score: 500", Text(game, "Score"));
		game.Run("wait 3", "shoot", "hit target 6 0");
		Assert.Equal("text Score: 0", Text(game, "Score"));
		Assert.Equal(500, GameController.score);
	}

	[Fact]
	public void LevelCompleteShowsTheSummaryAndOpensTheNextLevel()
	{
		var game = new Game("archerymoney", "100");
		game.Run("load upgrade", "wait 2", "click play_btn", "wait 1", "click helppopup");
		game.Run(Game.Shots("target", "target", "jar"));
		Assert.Equal("text moneyearned: 2500", Text(game, "moneyearned"));
		Assert.Equal(2, Game.Pref("archerylocks"));
		var output = game.Run("click play_btn", "wait 3");
		// Bonus is (50 - timer) * 20; timer 10 gives 800. The bonus reaches the leaderboard and
		// archeryscore but not money: 100 + 2500 = 2600.
		int bonus = (50 - GameController.timer) * 20;
		Assert.Equal("text bonusscore_text: " + bonus, Text(game, "bonusscore_text"));
		Assert.Equal("text totalscore_text: " + (2500 + bonus), Text(game, "totalscore_text"));
		Assert.Contains("playgames: score " + (2500 + bonus) + " to YOUR_LEADERBOARD_ID_1", output);
		Assert.Equal(new[] { 2500 + bonus, 2600 }, new[] { Game.Pref("archeryscore"), Game.Pref("archerymoney") });
		Assert.Contains("scene: upgrade", game.Run("click play_btn", "wait 0.1"));
		Assert.Equal(2, GameController.leveltoload);
	}

	[Fact]
	public void TwoTargetsWithoutTheJarDoNotCompleteLevelOne()
	{
		// Level 1 also needs its jar, so two targets leave it running and unpaused.
		Level(1).Run(Game.Shots("target", "target"));
		Assert.False(GameController.LEVELCOMPLETE);
		Assert.False(GameController.gamePaused);
	}

	[Fact]
	public void EightJarsCompleteLevelNine()
	{
		// Six jars after the fan shot are not enough; the seventh completes the level and raises
		// archerylocks from 9 to 10.
		var game = Level(9, "archerylocks", "9");
		game.Run(Game.Shots("fan", "jar", "jar", "jar", "jar", "jar", "jar"));
		Assert.False(GameController.LEVELCOMPLETE);
		game.Run(Game.Shots("jar"));
		Assert.True(GameController.LEVELCOMPLETE);
		Assert.Equal(0, GameController.num_targets);
		Assert.Equal(10, Game.Pref("archerylocks"));
	}

	[Fact]
	public void LevelFourteenOpensTheLastLevelAndAnUnlockIsNeverTakenBack()
	{
		var game = Level(14, "archerylocks", "14");
		game.Run(Game.Shots("fan", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar"));
		Assert.Equal(15, Game.Pref("archerylocks"));
		Assert.Contains("scene: menupage", game.Run("click home_btn", "wait 0.1"));
		// Completing level 1 with archerylocks at 9 leaves it at 9, so unlocks only ever rise.
		Level(1, "archerylocks", "9").Run(Game.Shots("target", "target", "jar"));
		Assert.Equal(9, Game.Pref("archerylocks"));
	}

	[Fact]
	public void TimeRunningOutFailsTheLevel()
	{
		var game = Level(1);
		// At 48 seconds nothing has failed. By 53 the fail sound has played and the fail page with
		// home_btn is up.
		game.Run("wait 48");
		Assert.False(GameController.LEVELFAIL || GameController.gamePaused);
		var output = game.Run("wait 2", "wait 3");
		Assert.Contains("sound: soundclipps: levelfailclip", output);
		Assert.Contains("home_btn", game.Show().Single(l => l.StartsWith("on screen")));
		Assert.Contains("open: http://share.example/moregames/", game.Run("click moregames_btn"));
		Assert.Contains("open: https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fshare.example%2Fcherryarchery%2F", game.Run("click fbinvite"));
		Assert.Contains("open: whatsapp://send?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Faz%2Fwa%2F", game.Run("click WhatsApp"));
		// Retry reloads level 1 unpaused.
		Assert.Contains("scene: level1", game.Run("click Retry", "wait 0.1"));
		Assert.False(GameController.gamePaused);
		Assert.Contains("scene: menupage", game.Run("wait 55", "click home_btn", "wait 0.1"));
	}

	[Fact]
	public void RunningOutOfArrowsFailsTheLevel()
	{
		var game = Level(1);
		// Seven ground shots keep play going. The eighth spends the last arrow, which pauses the
		// game and offers Retry.
		game.Run(Game.Shots("ground", "ground", "ground", "ground", "ground", "ground", "ground"));
		Assert.False(GameController.gamePaused);
		game.Run(Game.Shots("ground"));
		Assert.Equal(0, GameController.totalArrows);
		Assert.True(GameController.gamePaused);
		Assert.Contains("Retry", game.Show().Single(l => l.StartsWith("on screen")));
	}

	[Fact]
	public void PauseStopsTheClockAndOffersCloseHomeRestartAndMoreGames()
	{
		var game = Level(2, "archerylocks", "2");
		// Level 2 reads 01:19 one second in. Pausing mutes the listener and holds the clock;
		// closing restores volume and the clock moves on by the second waited.
		game.Run("click PauseButton", "wait 1");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("text TimerText: 01:19", Text(game, "TimerText"));
		Assert.DoesNotContain("scene", string.Concat(game.Run("tap 640 600", "wait 5")));
		Assert.Contains("open: http://share.example/moregames/", game.Run("click moregamesbtn"));
		game.Run("click closebtn", "wait 1");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("text TimerText: 01:18", Text(game, "TimerText"));
		Assert.Contains("scene: level2", game.Run("click PauseButton", "wait 1", "click resetbtn", "wait 0.1"));
		Assert.Contains("scene: menupage", game.Run("wait 1", "click PauseButton", "wait 1", "click homebtn", "wait 0.1"));
	}

	[Fact]
	public void BonusLevelsCannotBeRestarted()
	{
		var game = Level(4, "archerylocks", "4");
		// The first tap starts a bonus level; its resetbtn then reloads nothing.
		game.Run("tap 200 300", "click PauseButton", "wait 1");
		Assert.DoesNotContain("scene: level4", game.Run("click resetbtn", "wait 0.1"));
	}

	[Fact]
	public void BonusLevelStreamsJarsForFiftySecondsThenOpensTheNextLevel()
	{
		var game = Level(8, "archerylocks", "8");
		// A bonus level waits paused for a tap and then moves its jars.
		game.Run("wait 2");
		Assert.True(GameController.gamePaused);
		game.Run("tap 200 300", "wait 1");
		Assert.False(GameController.gamePaused);
		Assert.Contains(Engine.SceneObjects, o => o.name == "targetarrow(Clone)");
		GameObject jar = Engine.SceneObjects.Last(o => o.name == "jar");
		float x = jar.transform.position.x;
		game.Run("shoot", "wait 0.2");
		Assert.NotEqual(x, jar.transform.position.x);
		game.Run("hit jar", "wait 47");
		Assert.False(GameController.gamePaused);
		// At about 50 seconds the summary shows 500 points and 1 coin. A tap then pauses, and
		// bonus_nextbtn opens the store for level 9.
		game.Run("wait 2");
		var screen = game.Show();
		Assert.Contains("text score_text: 500", screen);
		Assert.Contains("text coinsearned_text: 1", screen);
		game.Run("tap 200 300", "wait 1");
		Assert.True(GameController.gamePaused);
		Assert.Contains("scene: upgrade", game.Run("click bonus_nextbtn", "wait 0.1"));
		Assert.Equal(9, Game.Pref("archerylocks"));
		Assert.Equal(9, GameController.leveltoload);
	}

	[Fact]
	public void CompletingTheLastLevelShowsTheWinPage()
	{
		var game = Level(15, "archerylocks", "15");
		game.Run(Game.Shots("fan", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar", "jar"));
		Assert.Contains("text score_text: 6000", game.Show());
		Assert.Contains("scene: menupage", game.Run("click home_btn", "wait 0.1"));
	}
}
