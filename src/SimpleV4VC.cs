/*
 * Test component for AdColony V4VC ads: Start registers logging callbacks and configures the SDK
 * with the normal zone, and Escape plays a V4VC ad in that zone with no popups.
 */
using UnityEngine;

public class SimpleV4VC : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;
		
		// Can optionally pass in options to configure on start up, like logging level.
		AdColony.Configure( "version:1.0,store:google", AdColonyConfig.APP_ID, AdColonyConfig.ZONE_ID );

		Debug.Log ("AdColony CONFIGURED");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){

			PlayV4VCAd(AdColonyConfig.ZONE_ID, false, false);
			
		}
	}
	
	
	
	public void PlayV4VCAd( string zoneID, bool prePopup, bool postPopup){

		// The amount is read only for the log, and before availability is checked.
		int amount = AdColony.GetV4VCAmount(zoneID);

		Debug.Log("Amount=" + amount);


		if(AdColony.IsV4VCAvailable(zoneID)){
			
			Debug.Log ("Play AdColony V4VC Ad");
			
			// prePopup picks OfferV4VC over ShowV4VC; postPopup is passed to either one.
			if (prePopup){
				
				AdColony.OfferV4VC( postPopup, zoneID);
			}else{
				AdColony.ShowV4VC( postPopup, zoneID);
			}
		}else{
			Debug.Log ("V4VC Ad Not Available2");
		}
		
		
	}
	
	void OnVideoFinished(bool ad_was_shown){
		
		Debug.Log ("On Video Finished");
	}
	
	
	
	/// <summary>
	/// Only logs the result; no reward is granted here.
	/// </summary>
	void OnV4VCResult( bool success, string name, int amount ){
		if( success )
			Debug.Log ("V4VC SUCCESS: name = " + name + ", amount = " + amount);
		else
			Debug.LogWarning ("V4VC FAILED!");
	}
	
	
}
