/*
 * Scene component that builds one AdMob banner from its inspector position and size in Start,
 * loads it with a single test device, and hides it at once when showOnAwake is off; other code
 * reaches it through the static instance set in Awake.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobBanner : MonoBehaviour {

	private BannerView bannerView;

	public static AdMobBanner instance =null;

	public bool showOnAwake = true;
	public AdPosition position = AdPosition.Bottom;
	public int width = 320;
	public int height = 50;

	// Use this for initialization
	void Awake () {
		instance = this;
	}

	 void Start () {
	 
		bannerView = new BannerView(AdMobConfig.BANNER_GALRORA_01_AD_ID, new AdSize(width,height), position);
		
		AdRequest request = new AdRequest.Builder().AddTestDevice(AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS).Build();
		
		bannerView.LoadAd(request);

		if(!showOnAwake){
			hideBanner ();
		}
		
		Debug.LogError("SimpleBanner loaded WITH test DEVICE NEXUS 5:" + AdMobConfig.DEVICE_ID_NEXUS_5_MARCUS);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Does nothing until Start has created the banner.
	/// </summary>
	public void showBanner(){

		if (bannerView != null) {
			bannerView.Show ();
		}
	}

	public void hideBanner(){
	
		if (bannerView != null) {
			bannerView.Hide ();
		}

	}
	
}
