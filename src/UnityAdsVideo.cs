/*
 * Wraps Unity Ads rewarded video behind IVideoReward. Initialization happens only when ads are
 * supported and the network is reachable, and isReady retries it until it succeeds. Shown videos
 * report through the ShowOptions callback, where only ShowResult.Finished counts as a success and
 * the amount passed on is always 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class UnityAdsVideo : IVideoReward {

	private ShowOptions options;
	private IRewardVideoManager owner;
	private bool hasInitialized;
	public void initialize (IRewardVideoManager owner)
	{
		this.owner = owner;
		internalInitialize();
		options = new ShowOptions();
		options.resultCallback = handleUnityAdsEvents;
	}

	private void internalInitialize(){
		try{
			if(Advertisement.isSupported){
				if(Application.internetReachability != NetworkReachability.NotReachable){
					Debug.Log("UnityADS is supported, initialized!");
					Advertisement.Initialize(UnityAdsConfig.GAME_ID,UnityAdsConfig.TEST_MODE_ENABLED);
					// Set only after Initialize returns without throwing, so a device that started
					// offline retries on each isReady call.
					hasInitialized = true;
				}
			}else{
				Debug.LogError("UnityADS is not supported");
			}
		}catch(Exception ex){
			Debug.LogError("Error on initialize Unity video ADS. " + ex.Message);
		}
	}
	public void playVideo ()
	{
		if(Advertisement.IsReady(UnityAdsConfig.ZONE_REWARD_VIDEO_ID)) {
			Advertisement.Show (UnityAdsConfig.ZONE_REWARD_VIDEO_ID,options);
		}else{
			owner.videoFinished(false);
		}
	}
	
	public bool isReady ()
	{
		if(!hasInitialized){
			internalInitialize();
		}
		return Advertisement.IsReady(UnityAdsConfig.ZONE_REWARD_VIDEO_ID);
	}

	private void handleUnityAdsEvents(ShowResult result){
		switch(result){
		case ShowResult.Finished:
			owner.adsRewardFinished(true,0);
			break;
		case ShowResult.Skipped:
			owner.adsRewardFinished(false,0);
			break;
		case ShowResult.Failed:
			owner.adsRewardFinished(false,0);
			break;
		}
	}
}
