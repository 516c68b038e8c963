/*
 * On scene start, refreshes the ad mode from the loaded user profile, then asks the chosen
 * operations for an interstitial and a bottom banner.
 */
using UnityEngine;

public class AdvertisingInitializer : MonoBehaviour {

	
	// Use this for initialization
	void Start () {

		AdvertisingFactory.getInstance().reset(UserProfilerLoader.instance.getUserProfile());


		AdvertisingFactory.getInstance().getOperation().showInstersticial();

		AdvertisingFactory.getInstance().getOperation().createBanner(GoogleMobileAds.Api.AdPosition.Bottom);
}

	public void clickStore(){
		AdvertisingFactory.getInstance().getOperation().hideBanner();
	}

	
}
