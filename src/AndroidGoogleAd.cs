/*
 * Shows and removes Android AdMob ads for the scene through the shared AndroidAdMobController
 * singleton. Start gives the controller the banner and interstitial unit IDs and subscribes to the
 * interstitial load and open events. The public AD_ methods place a top or bottom banner, start an
 * interstitial, refresh or remove banners. Each placement calls AD_Del first, so afterwards only
 * one field holds a banner. Awake publishes the instance in the static me.
 */
using UnityEngine;

public class AndroidGoogleAd : MonoBehaviour {

	const string MY_BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
	const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";

	public GoogleMobileAdBanner banner1;
	public GoogleMobileAdBanner banner2;

	bool IsInterstisialsAdReady = false;

	/// <summary>
	/// Assigned in Awake, so it stays null until this component has awoken; if several instances
	/// exist, the last to awake is kept.
	/// </summary>
	public static AndroidGoogleAd me;

	void Awake()
	{
		me = this;
	}
	
	void Start()
	{
		AndroidAdMobController.instance.Init(MY_BANNERS_AD_UNIT_ID);
		AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);

		AndroidAdMobController.instance.SetGender(GoogleGenger.Unknown);

		// The two listeners keep the ready flag in step with the interstitial: it is set when one
		// loads and cleared once it opens.
		AndroidAdMobController.instance.addEventListener("on_interstitial_ad_loaded",OnInterstisialsLoaded);
		AndroidAdMobController.instance.addEventListener("on_interstitial_ad_opened",OnInterstisialsOpen);
	}
	
	void OnInterstisialsLoaded()
	{
		IsInterstisialsAdReady = true;
	}
	
	void OnInterstisialsOpen()
	{
		IsInterstisialsAdReady = false;
	}

	public void AD_Refresh()
	{
		// The null checks let this run with zero, one or both banners present.
		if(banner1 != null)
		{
			banner1.Refresh();
		}
		
		if(banner2 != null)
		{
			banner2.Refresh();
		}
	}

	public void AD_Top()
	{
		// Both banners are destroyed first so none is left on screen beside the new top one.
		AD_Del();
		banner1 = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
		banner1.Refresh();
	}

	public void AD_Bot()
	{
		AD_Del();
		// The bottom banner is anchored lower-left with the smart size, unlike the fixed-size,
		// centred top banner.
		banner2 = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.SMART_BANNER);
		banner2.Refresh();
	}

	public void AD_Post()
	{
		AD_Del();
		AndroidAdMobController.instance.StartInterstitialAd();
	}

	public void AD_Del()
	{
		if(banner1 != null)
		{
			// The banner is destroyed by its id through the controller, then the field is nulled
			// so later AD_Refresh and AD_Del calls skip it.
			AndroidAdMobController.instance.DestroyBanner(banner1.id);
			banner1 = null;
		}
		
		if(banner2 != null)
		{
			AndroidAdMobController.instance.DestroyBanner(banner2.id);
			banner2 = null;
		}
	}
}
