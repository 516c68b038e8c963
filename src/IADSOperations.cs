/*
 * Ad contract covering video ads, interstitials (plain or chance-based by percent) and the full
 * banner lifecycle.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public interface IADSOperations  {

	void showVideo();

	void showInstersticial();

	void showAleatoryInstersticial( int percent );

	void showBanner ();

	void hideBanner ();

	/// <summary>
	/// Banner creation takes a Google Mobile Ads position, optionally with an explicit width and
	/// height.
	/// </summary>
	void createBanner ( AdPosition position, int width, int height );

	void createBanner ( AdPosition position );

	void destroyBanner ();

	bool isBannerVisible ();
}
