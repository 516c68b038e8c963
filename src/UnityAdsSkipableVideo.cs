/*
 * Wraps the Unity Ads skippable placement as a VideoAds provider and maps its finished, skipped
 * and failed results to the listener.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class UnityAdsSkipableVideo : VideoAds {

	private ShowOptions options ;

	/// <summary>
	/// Stays false when ads are unsupported, the device is offline or initialization throws, so
	/// isReady retries initialization on every call until one succeeds.
	/// </summary>
	private bool hasInitialized = false;

	#region implementing

	public override void initialize (IVideoAdsListener listener){

		base.initialize(listener);

		internalInitialize();

		// Options are created even when initialization fails, so playVideo can still use them
		// later.
		options = new ShowOptions();
		options.resultCallback = handleUnityAdsEvents;

	}

	private void internalInitialize(){

		try{

			// Initialize the Ads service:
			if (Advertisement.isSupported) {

				if(Application.internetReachability != NetworkReachability.NotReachable){

					Advertisement.Initialize (UnityAdsConfig.GAME_ID, UnityAdsConfig.TEST_MODE_ENABLED);

					hasInitialized = true;
				}

			} else {
				
				Debug.LogError("UnityADS is not supported");
			}

		}catch(Exception e){
			Debug.LogError("Error on initialize Unity video ADS. " + e.Message);
		}
	}

	/// <summary>
	/// Does nothing if the placement is not ready, and the listener then gets no result.
	/// </summary>
	public override void playVideo(){

		if (Advertisement.IsReady(UnityAdsConfig.ZONE_VIDEO_INSTERSTICIAL)) {
			
			Advertisement.Show(UnityAdsConfig.ZONE_VIDEO_INSTERSTICIAL, options);
			
		}
	}

	public override bool isReady(){

		if(!hasInitialized){
			internalInitialize();
		}

		return Advertisement.IsReady(UnityAdsConfig.ZONE_VIDEO_INSTERSTICIAL);
	}


	private void handleUnityAdsEvents(ShowResult result){
	
		switch(result){
			
		case ShowResult.Failed:
			
			listener.videoAdsWatched(ResulWatchedVideo.FAILED);
			
			break;
			
		case ShowResult.Finished:
			
			listener.videoAdsWatched(ResulWatchedVideo.SUCCESFULL);
			
			break;
			
		case ShowResult.Skipped:     

			listener.videoAdsWatched(ResulWatchedVideo.SKIPED);

			break;
			
		// Any other result is not reported to the listener.
		default:
			
			break;
		}
	}


	#endregion

}
