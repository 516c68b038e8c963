/*
 * Supplies the Google Play expansion-file downloader with its settings: the licensing public key,
 * the splash image path and a table of localized interface texts keyed by state and button names.
 * The texts are fetched from the translator each time the table is requested instead of being
 * stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class OBBLoaderConfig : GooglePlayDownloaderConfig {
	public OBBLoaderConfig(){

	}

	/// <summary>
	/// The key comes from DeveloperProperties as a Base64 string and is passed on unchanged.
	/// </summary>
	public string getPublicKey(){
		return DeveloperProperties.getBase64Key();
	}

	/// <summary>
	/// Builds a new dictionary on every call, so the texts follow the translator's language at the
	/// moment of the call. Each key maps to the TRANSLATABLE_TERMS entry of the same name with the
	/// OBB_ prefix, a pairing to keep when adding an entry.
	/// </summary>
	public Dictionary<string,string> getCustomStrings(){
		// Add throws ArgumentException on a repeated key, so every key here must stay distinct or
		// the whole table fails to build.
		Dictionary<string,string> customStrings = new Dictionary<string, string>();
		// Download states: the translator is looked up again for each entry, and whatever string
		// it returns is stored without a check.
		customStrings.Add("state_unknown",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_unknown));
		customStrings.Add("state_idle",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_idle));
		customStrings.Add("state_fetching_url",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_fetching_url));
		customStrings.Add("state_connecting",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_connecting));
		customStrings.Add("state_downloading",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_downloading));
		customStrings.Add("state_completed",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_completed));
		customStrings.Add("state_paused_network_unavailable",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_network_unavailable));
		customStrings.Add("state_paused_network_setup_failure",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_network_setup_failure));
		customStrings.Add("state_paused_by_request",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_by_request));
		customStrings.Add("state_paused_wifi_unavailable",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_wifi_unavailable));
		customStrings.Add("state_paused_wifi_disabled",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_wifi_disabled));
		customStrings.Add("state_paused_roaming",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_roaming));
		customStrings.Add("state_paused_sdcard_unavailable",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_paused_sdcard_unavailable));
		customStrings.Add("state_failed_unlicensed",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_failed_unlicensed));
		customStrings.Add("state_failed_fetching_url",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_failed_fetching_url));
		customStrings.Add("state_failed_sdcard_full",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_failed_sdcard_full));
		customStrings.Add("state_failed_cancelled",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_failed_cancelled));
		customStrings.Add("state_failed",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_state_failed));
		// Progress and prompt texts for a running download and for leaving it.
		customStrings.Add("kilobytes_per_second",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_kilobytes_per_second));
		customStrings.Add("time_remaining",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_time_remaining));
		customStrings.Add("time_remaining_notification",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_time_remaining_notification));
		customStrings.Add("download_error",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_download_error));
		customStrings.Add("yes",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_yes));
		customStrings.Add("no",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_no));
		customStrings.Add("exit",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_exit));
		customStrings.Add("leave_the_download",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_leave_the_download));
		
		// Wi-Fi prompt texts and the labels of its two buttons.
		customStrings.Add("text_wifi_1",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_wifi_1));
		customStrings.Add("text_wifi_2",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_wifi_2));
		customStrings.Add("text_button_resume_wifi",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_button_resume_wifi));
		customStrings.Add("text_button_settings_wifi",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_button_settings_wifi));
		
		// Labels for the pause, resume and cancel controls.
		customStrings.Add("text_button_pause",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_button_pause));
		customStrings.Add("text_button_resume",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_button_resume));
		customStrings.Add("text_button_cancel",TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.OBB_text_button_cancel));
		return customStrings;
	}

	public string getSplashAssetsPath(){
		return "obb-splash.png";
	}
}
