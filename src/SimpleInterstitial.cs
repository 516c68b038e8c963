/*
 * Loads one AdMob interstitial with one test device in Start and shows it when Escape is pressed,
 * if loading has finished; it is never requested again.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class SimpleInterstitial : MonoBehaviour {

	private InterstitialAd interstitial;
	
	// Use this for initialization
	void Start () {

		interstitial = new InterstitialAd(AdMobConfig.INTERSTICIAL_GALRORA_01_AD_ID);

		AdRequest request = new AdRequest.Builder().AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS).Build();
		
		interstitial.LoadAd(request);
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){

			if (interstitial.IsLoaded()) {
			    interstitial.Show();
			}
		}
	}
}
