/*
 * Reward video source: initialized with its manager, checked for readiness, then played.
 */
using UnityEngine;

public interface IVideoReward  {

	void initialize ( IRewardVideoManager owner );

	void playVideo ();

	bool isReady ();
}
