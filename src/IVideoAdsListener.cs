/*
 * Receives the outcome of a watched video as a ResulWatchedVideo value.
 */
using UnityEngine;

public interface IVideoAdsListener  {

	void videoAdsWatched ( ResulWatchedVideo result );
}
