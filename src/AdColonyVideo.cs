/*
 * Bridges AdColony's rewarded video to the IVideoReward contract. initialize stores the owner and
 * registers the reward callback; playVideo shows the configured zone or reports an unshown video
 * at once, and both AdColony callbacks forward their results to the owner.
 */
using UnityEngine;

public class AdColonyVideo : IVideoReward {
	
	private IRewardVideoManager owner;
	
	
	#region implemented abstract members of IVideoReward
	
	public void initialize (IRewardVideoManager owner)
	{
		this.owner = owner;
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColonyConfig.ConfigureADColony();
	}
	
	public void playVideo ()
	{
		if(AdColony.IsV4VCAvailable(AdColonyConfig.ZONE_ID)){
			// Bound only when a video is about to be shown.
			AdColony.OnVideoFinished = OnVideoFinished;
			AdColony.ShowV4VC(false,AdColonyConfig.ZONE_ID);
		}else{
			owner.videoFinished(false);
		}
	}
	
	public bool isReady ()
	{
		return AdColony.IsV4VCAvailable(AdColonyConfig.ZONE_ID);
	}
	#endregion
	private void OnVideoFinished (bool ad_was_shown) {
		owner.videoFinished(ad_was_shown);
	}
	private void OnV4VCResult (bool success, string name, int amount) {
		owner.adsRewardFinished(success,amount);
	}
	
	
}
