/*
 * Minimal test component that creates a standard-size AdMob banner at the top and loads it with
 * one test device; it keeps no way to show, hide or destroy the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class SimpleBanner : MonoBehaviour {

	private BannerView bannerView;

	// Use this for initialization
	void Start () {
	
		bannerView = new BannerView(AdMobConfig.BANNER_GALRORA_01_AD_ID, AdSize.Banner , AdPosition.Top);

		AdRequest request = new AdRequest.Builder().AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS).Build();

		bannerView.LoadAd(request);

		Debug.LogError("SimpleBanner loaded WITH test DEVICE NEXUS 5:" + AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
