/*
 * Base for video ad providers: initialize stores the listener that subclasses report to, so
 * overrides must call it.
 */
using UnityEngine;

public abstract class VideoAds {


	protected IVideoAdsListener listener;

	public virtual void initialize(IVideoAdsListener listener){
		this.listener = listener;
	}	

	public abstract bool isReady();
	public abstract void playVideo();
}
