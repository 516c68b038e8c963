/*
 * Reports whether a video was shown, and whether a reward succeeded and its amount.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public interface IRewardVideoManager  {

	void videoFinished ( bool wasShown  );

	void adsRewardFinished (bool sucess, int amount);
}
