/*
 * Holds the AdColony app and zone ids and configures the SDK through ConfigureADColony, which runs
 * Configure only once.
 */
using UnityEngine;

public static class AdColonyConfig {


	public static string APP_ID = "YOUR_ADCOLONY_APP_ID";
	public static string ZONE_ID = "YOUR_ADCOLONY_ZONE_ID";
	public static string ZONE_INTERSTICIAL_VIDEO_ID = "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID";

	private static bool isConfigured = false;

	public static void ConfigureADColony(){

		if(!isConfigured){

			// The flag is set before Configure runs, so a Configure that throws is not tried
			// again.
			isConfigured = true;

			AdColony.Configure("version:1.0,store:google", APP_ID, ZONE_INTERSTICIAL_VIDEO_ID, ZONE_ID);
		}
	}

}
