/*
 * Implements IADSOperations without showing any ads. Each call only writes a log line, and the
 * banner methods keep a visibility flag that isBannerVisible reports.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class EmptyOperations :IADSOperations {

	#region IADSOperations implementation

	/// <summary>
	/// Set by showBanner and by both createBanner overloads, and cleared by hideBanner.
	/// destroyBanner leaves it unchanged.
	/// </summary>
	bool bannerIsVisible;

	public EmptyOperations ()
	{
	}

	public void showVideo ()
	{
		Debug.Log ("-->EmptyOperations showVideo");
	}

	public void showInstersticial ()
	{
		Debug.Log ("-->EmptyOperations showInstersticial");
	}

	/// <summary>
	/// percent is ignored; the call only logs.
	/// </summary>
	public void showAleatoryInstersticial (int percent)
	{
		Debug.Log ("-->EmptyOperations showAleatoryInstersticial");
	}

	public void showBanner ()
	{
		this.bannerIsVisible = true;
		Debug.Log ("-->EmptyOperations showBanner");
	}

	public void hideBanner ()
	{
		this.bannerIsVisible = false;
		Debug.Log ("-->EmptyOperations hideBanner");
	}

	public void createBanner (AdPosition position, int width, int height)
	{
		Debug.Log ("-->EmptyOperations createBanner");
		showBanner ();
	}

	public void createBanner (AdPosition position)
	{
		Debug.Log ("-->EmptyOperations createBanner");
		showBanner ();
	}

	public void destroyBanner ()
	{
		Debug.Log ("-->EmptyOperations destroyBanner");
	}

	public bool isBannerVisible ()
	{
		return this.bannerIsVisible;
	}

	#endregion



}
