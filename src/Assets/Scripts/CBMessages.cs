/*
 * Caches a Chartboost interstitial at the default location on Start and checks the Android app ID;
 * showInterstitial later shows an ad at that same location.
 */
using UnityEngine;
using ChartboostSDK;

public class CBMessages : MonoBehaviour {

    void Start(){
        Chartboost.cacheInterstitial (CBLocation.Default);
        Debug.Log ("renlatia chartboost cacheInterstitials");

        if (CBSettings.getAndroidAppId () == "YOUR_CHARTBOOST_APP_ID") {
			gameConfigs.mee.jarToast("Check: You forgot to change ChartBoost ID's and Setup SDK");
		}

    }

    public void showInterstitial(){
        Chartboost.showInterstitial (CBLocation.Default);
        Debug.Log ("renlatia chartboost showInterstitial");
    }

}
