/*
 * Adapts AdColony's interstitial-zone video to the VideoAds contract: initialize shares the
 * one-time SDK setup, and the finish callback turns AdColony's shown flag into a listener result.
 */
using UnityEngine;

public class AdColonyNormalVideo : VideoAds {
	
	
	#region implements


	public override void initialize (IVideoAdsListener listener)
	{
		base.initialize (listener);

		AdColonyConfig.ConfigureADColony ();
	}


	
	public override bool isReady(){
		return AdColony.IsVideoAvailable(AdColonyConfig.ZONE_INTERSTICIAL_VIDEO_ID);
	}
	
	
	public override void playVideo(){

		if (AdColony.IsVideoAvailable (AdColonyConfig.ZONE_INTERSTICIAL_VIDEO_ID)) {
			
			// Set just before each show so that the outcome of this play reaches this instance's
			// listener.
			AdColony.OnVideoFinished = OnVideoFinished;
			
			AdColony.ShowVideoAd (AdColonyConfig.ZONE_INTERSTICIAL_VIDEO_ID);
		}
	}


	
	private void OnVideoFinished(bool ad_was_shown){

		if(ad_was_shown){
			listener.videoAdsWatched(ResulWatchedVideo.SUCCESFULL);
		}else{
			listener.videoAdsWatched(ResulWatchedVideo.FAILED);
		}
	}

	
	#endregion

	

}
