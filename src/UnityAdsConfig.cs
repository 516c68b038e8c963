/*
 * Unity Ads game id and placement names; test mode is on for every build except the published one.
 */
using UnityEngine;

public static class UnityAdsConfig {

	public static string GAME_ID = "YOUR_UNITY_ADS_GAME_ID";
	public static string ZONE_REWARD_VIDEO_ID = "rewardedVideo";
	public static bool TEST_MODE_ENABLED = !(MetadataContainer.GAME_VERSION_ID == VERSION_ID.PUBLISHED);
	public static int REWARD_AMOUNT = 250;
	public static string ZONE_VIDEO_INSTERSTICIAL = "skipVideo";

}
