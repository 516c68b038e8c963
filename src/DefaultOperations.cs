/*
 * Live ad implementation that combines an AdMob banner and interstitial with a pool of video
 * providers. Interstitials and videos share one timestamp, so either one holds back the next
 * interstitial for 90 seconds. Interstitials shown after a game also need the stored
 * last-game-finalized flag. Video results come back through videoAdsWatched, which switches video
 * ads off in saved metadata.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class DefaultOperations : IADSOperations, IVideoAdsListener {

	private BannerView bannerView;
	private InterstitialAd interstitial;
	/// <summary>
	/// Starting at -100 lets the first interstitial through at once: at startup
	/// realtimeSinceStartup is near 0, and 0 - (-100) = 100, which is more than the 90 second gap.
	/// </summary>
	private float lastTimeStampShowIntersticial = -100;

	private List<VideoAds> videos;

	public DefaultOperations(){

		videos = new List<VideoAds>();
		
		VideoAds unityADS = new UnityAdsSkipableVideo();
		unityADS.initialize(this);
		
		videos.Add(unityADS);

		VideoAds AdColonyNormalVideo = new AdColonyNormalVideo();
		AdColonyNormalVideo.initialize(this);
		
		videos.Add(AdColonyNormalVideo);
	}


	/// <summary>
	/// Does nothing unless metadata still allows video ads.
	/// </summary>
	public void showVideo(){

		if( SGBD.getMetadata().getShowVideoAds()){

			List<VideoAds> videosReady = new List<VideoAds>();

			foreach(VideoAds v in videos){

				if(v.isReady()){
					videosReady.Add(v);
				}
			}
			
			if( videosReady.Count > 0){

				if( videosReady.Count == 1){
					videosReady[0].playVideo();
				}
				else{
					// Integer Random.Range excludes the upper bound, so with two ready providers
					// the index is 0 or 1 with equal chance.
					int randomIndex = Random.Range(0, videosReady.Count);

					videosReady[randomIndex].playVideo();
				}

				// Clearing the flag and stamping the time keep an interstitial from following
				// right after a video.
				SGBD.getMetadata().setLastGameFinalized(false);

				lastTimeStampShowIntersticial = Time.realtimeSinceStartup;
			}
		}
	}


	public void showInstersticial (){

		if(SGBD.getMetadata().getLastGameFinalized()){

			// The flag is used up even when the time gap or the random roll blocks the ad.
			SGBD.getMetadata().setLastGameFinalized(false);

			if(Time.realtimeSinceStartup - lastTimeStampShowIntersticial > 90 ){		

				// The roll gives values from 0 to 99, so below 70 is a 70 in 100 chance.
				int randomIntersticialVersion = Random.Range(0, 100);

				if(randomIntersticialVersion < 70){

					makeIntersticial();
				}					
			}
		}
	}


	public void showAleatoryInstersticial(int percent){

		Debug.Log("-->showAleatoryInstersticial(" + percent + ")="+ (Time.realtimeSinceStartup - lastTimeStampShowIntersticial));

		if(Time.realtimeSinceStartup - lastTimeStampShowIntersticial > 90 ){		

						
			int randomIntersticialVersion = Random.Range(0, 100);

			Debug.Log("-->showAleatoryInstersticial v=" + randomIntersticialVersion);
			
			// A percent of 0 never shows an ad, and 100 or more always does once the gap has
			// passed.
			if(randomIntersticialVersion < percent){

				makeIntersticial();
			}					
		}
	}



	private void makeIntersticial(){

		Debug.Log("-->Will make the Intersticial");

		// A non-null field means a request is in flight, so only one interstitial loads at a time;
		// every event handler below clears it again.
		if(interstitial == null){

			Debug.Log("-->Making the Intersticial");

			// The time is stamped when the request is made, so the 90 second gap starts before the
			// ad has loaded.
			lastTimeStampShowIntersticial = Time.realtimeSinceStartup;
			
			interstitial = new InterstitialAd(AdMobConfig.INTERSTICIAL_GALRORA_01_AD_ID);

			AdRequest.Builder builderInterstitial = new AdRequest.Builder();

			// Every build except the published one registers the test devices.
			if(MetadataContainer.GAME_VERSION_ID != VERSION_ID.PUBLISHED){
				builderInterstitial.AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS);
				builderInterstitial.AddTestDevice(AdMobConfig.DEVICE_ID_GALAXY_S5);
				builderInterstitial.AddTestDevice(AdMobConfig.DEVICE_ID_MOTO_X_MATHEUS);
				builderInterstitial.AddTestDevice(AdMobConfig.DEVICE_ID_NOTE_8);
			}
			
			AdRequest interIntersticialM1Request = builderInterstitial.Build();


			// Called when an ad request has successfully loaded.
			interstitial.AdLoaded += (sender, args) => {

				Debug.Log("-->Interstial ad LOADED v1=" + (SceneController.instance == null) + ",v2=" +(SceneController.instance == null || !SceneController.instance.getRunning()));

				if( SceneController.instance == null || !SceneController.instance.getRunning()){

					((InterstitialAd)sender).Show();
					
					lastTimeStampShowIntersticial = Time.realtimeSinceStartup;
				}
				else{ // If user is play game
					// Moving the stamp back 91 seconds reopens the 90 second gap at once: a stamp
					// of 200 becomes 109, so at 201 the gap is 92.
					lastTimeStampShowIntersticial = lastTimeStampShowIntersticial - 91;
				}

				interstitial = null;

			};
			// Called when an ad request failed to load.
			interstitial.AdFailedToLoad += (sender, args) => {

				Debug.Log("-->Interstial ad FAILED");

				interstitial = null;
				lastTimeStampShowIntersticial = lastTimeStampShowIntersticial - 91;
			};
			// Called when the ad is closing.
			interstitial.AdClosing += (sender, args) => {

				interstitial = null;
			};
			// Called when the ad is closed.
			interstitial.AdClosed += (sender, args) => {

				interstitial = null;
			};
			// Called when the ad click caused the user to leave the application.
			interstitial.AdLeftApplication += (sender, args) => {

				interstitial = null;
			};
		
			interstitial.LoadAd(interIntersticialM1Request);

		}
	}

	#region Banner

	/// <summary>
	/// With no banner yet, it creates a bottom one; createBanner then calls back here, finds the
	/// banner set and shows it.
	/// </summary>
	public void showBanner(){

		if(bannerView != null){
			Debug.Log("-->showBanner()");
			bannerView.Show();
		}
		else{
			this.createBanner(AdPosition.Bottom);
		}
	}

	public void hideBanner(){
		
		if(bannerView != null){
			Debug.Log("-->hideBanner()");
			bannerView.Hide();
		}
		
	}


	/// <summary>
	/// Only the first call builds and loads a banner; later calls with another position or size
	/// just show the existing one.
	/// </summary>
	public void createBanner(AdPosition position,int width,int height){

		if(bannerView == null){
			Debug.Log("-->createBanner(AdPosition position, int width, int height)");
			bannerView = new BannerView(AdMobConfig.BANNER_GALRORA_01_AD_ID, new AdSize(width, height), position);

			// Create an empty ad request.
			AdRequest.Builder builderBanner = new AdRequest.Builder();

			if(MetadataContainer.GAME_VERSION_ID != VERSION_ID.PUBLISHED){
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_GALAXY_S5);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_MOTO_X_MATHEUS);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_NOTE_8);
			}

			AdRequest requestBanner = builderBanner.Build();
			bannerView.LoadAd(requestBanner);
		}

		showBanner();
	}

	public void createBanner(AdPosition position){
		
		if(bannerView == null){
			Debug.Log("-->createBanner(AdPosition position)");
			bannerView = new BannerView(AdMobConfig.BANNER_GALRORA_01_AD_ID, AdSize.Banner , position);
			
			// Create an empty ad request.
			AdRequest.Builder builderBanner = new AdRequest.Builder();

			if(MetadataContainer.GAME_VERSION_ID != VERSION_ID.PUBLISHED){
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_GALAXY_S5);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_MOTO_X_MATHEUS);
				builderBanner.AddTestDevice(AdMobConfig.DEVICE_ID_NOTE_8);
			}

			AdRequest requestBanner = builderBanner.Build();

			bannerView.LoadAd(requestBanner);

		}
		
		showBanner();
	}

	public void destroyBanner(){
		
		if(bannerView != null){
			Debug.Log("-->destroyBanner()");
			bannerView.Destroy();
			bannerView = null;
		}
	}
	
	/// <summary>
	/// Always returns false, so AdvertisingFactory.reset never reshows a banner after switching
	/// implementations.
	/// </summary>
	public bool isBannerVisible(){
		return false;
	}


	#endregion

	#region IVideoAdsListener implementation


	public void videoAdsWatched (ResulWatchedVideo result){

		// A finished or skipped video turns video ads off and saves; a failure leaves them on so
		// showVideo can offer one again.
		if(result == ResulWatchedVideo.SUCCESFULL || result == ResulWatchedVideo.SKIPED ){

			SGBD.getMetadata().setShowVideoAds(false);
			SGBD.saveData();
		}
	}


	#endregion

}
