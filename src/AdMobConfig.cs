/*
 * Static AdMob ids: the publisher id, device ids that ad requests register as test devices, and
 * the banner and interstitial ad unit ids used by every AdMob wrapper here.
 */
using UnityEngine;

public static class AdMobConfig {

	public static string PUB_ID = "YOUR_ADMOB_PUBLISHER_ID" ;

	public static string DEVICE_ID_NEXUS_5_MARCUS = "YOUR_TEST_DEVICE_ID_1";
	public static string DEVICE_ID_MOTO_X_MATHEUS = "YOUR_TEST_DEVICE_ID_2";
	public static string DEVICE_ID_NOTE_8 = "YOUR_TEST_DEVICE_ID_3";
	public static string DEVICE_ID_XPERIA_NEO = "";
	public static string DEVICE_ID_GALAXY_S5 = "YOUR_TEST_DEVICE_ID_4";

	public static string BANNER_GALRORA_01_AD_ID = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	public static string INTERSTICIAL_GALRORA_01_AD_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

}
