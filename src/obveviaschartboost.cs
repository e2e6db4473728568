/*
 * Starts Chartboost on Android when the scene starts and caches an interstitial, which
 * ShowChartboostAd later displays.
 */
using UnityEngine;

public class obveviaschartboost : MonoBehaviour {
	public string chartboostAppID;
	public string chartboostAppSignature;

	public obveviaschartboost () {
		chartboostAppID = "YOUR_CHARTBOOST_APP_ID";
		chartboostAppSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";
	}

	public void Start () {	
		ChartboostAndroid.init(chartboostAppID, chartboostAppSignature, true);
		// The interstitial is cached here so that a later ShowChartboostAd call has an ad to show.
		ChartboostAndroid.cacheInterstitial(null);
	}
	public void ShowChartboostAd () {
		ChartboostAndroid.showInterstitial(null);
	}
}
