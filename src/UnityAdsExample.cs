using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Test scene. Escape plays the rewarded zone and logs the result. No credits are actually granted.
/// </summary>
public class UnityAdsExample : MonoBehaviour {

	
	private ShowOptions options ;
	
	// Use this for initialization
	void Start () {
		
		// Initialize the Ads service:
		if (Advertisement.isSupported) {
			
			Debug.Log("UnityADS is supported, initialized!");
			
			Advertisement.Initialize (UnityAdsConfig.GAME_ID, UnityAdsConfig.TEST_MODE_ENABLED);
			
		} else {
			
			Debug.LogError("UnityADS is not supported");
		}
		
		options = new ShowOptions();
		options.resultCallback = handleUnityAdsEvents;
	}
	
	// Update is called once per frame
	void Update () {
		
		// In Unity, Escape is also raised by the Android back button.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			if (Advertisement.IsReady(UnityAdsConfig.ZONE_REWARD_VIDEO_ID)) {
				
				Debug.Log("ZONE_REWARD_VIDEO IS ready!");
				
				// options carries the callback set in Start, so the result reaches
				// handleUnityAdsEvents. Nothing plays while the zone is not ready.
				Advertisement.Show(UnityAdsConfig.ZONE_REWARD_VIDEO_ID, options);
				
			}else{
				Debug.LogError("ZONE_REWARD_VIDEO not is ready!");
			}
		}
	}
	
	
	private void handleUnityAdsEvents(ShowResult result){
		
		switch(result){
			
		case ShowResult.Failed:
			
			Debug.LogError("Video failed to show.");
			
			break;
			
		case ShowResult.Finished:
			
			// Reward the user for watching the ad to completion.
			Debug.Log("Video completed. User rewarded " + UnityAdsConfig.REWARD_AMOUNT + " credits.");
			
			break;
			
		case ShowResult.Skipped:             
			
			// Do not reward the user for skipping the ad.
			Debug.LogWarning("Video was skipped.");
			break;
			
		default:
			
			break;
		}
	}
}
