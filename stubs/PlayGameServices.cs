// Stand-in for Prime31's Play Game Services plugin (PlayGameServices, GPGManager): a sign-in service,
// not rebuilt. Sign-in always succeeds here and raises the success event; each call is printed.
using System;
using UnityEngine;

public static class PlayGameServices
{
	static bool signedIn;

	public static void init(string clientId, bool requestAppState, bool fetchMetadata, bool pauseWhileShowing)
	{
		Engine.Print("playgames: init " + clientId);
	}
	public static void authenticate()
	{
		signedIn = true;
		Engine.Print("playgames: signed in");
		GPGManager.RaiseAuthenticationSucceeded("player");
	}
	public static bool isSignedIn() { return signedIn; }
	public static void showAchievements() { Engine.Print("playgames: achievements"); }
	public static void showLeaderboard(string leaderboardId) { Engine.Print("playgames: leaderboard " + leaderboardId); }
	public static void submitScore(string leaderboardId, long score) { Engine.Print("playgames: score " + score + " to " + leaderboardId); }
}

public class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	internal static void RaiseAuthenticationSucceeded(string player)
	{
		if (authenticationSucceededEvent != null) authenticationSucceededEvent(player);
	}
}
