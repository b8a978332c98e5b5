// Stand-in for the Chartboost SDK (ads), not rebuilt: no ad is fetched or shown, each call is printed.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string location;
		CBLocation(string location) { this.location = location; }
		public static CBLocation Default { get { return new CBLocation("Default"); } }
		public override string ToString() { return location; }
	}

	public static class CBSettings
	{
		/// <summary>The app id from the SDK's settings; the SDK ships with its placeholder.</summary>
		public static string androidAppId = "YOUR_CHARTBOOST_APP_ID";
		public static string getAndroidAppId() { return androidAppId; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Engine.Print("chartboost: cacheInterstitial " + location); }
		public static void showInterstitial(CBLocation location) { Engine.Print("chartboost: showInterstitial " + location); }
	}
}
