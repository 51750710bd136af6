/*
 * Shows and removes iOS iAd ads through the iAdBannerController singleton. Start subscribes to the
 * interstitial load and finish events, which set and clear a ready flag. The AD_ methods start an
 * interstitial or place a top or bottom banner, each first removing the current one through
 * AD_Del.
 */
using UnityEngine;

public class iAd : MonoBehaviour {

	iAdBanner banner1 = null;
	iAdBanner banner2 = null;
	
	bool IsInterstisialsAdReady = false;
	
	public static iAd me;

	void Awake()
	{
		me = this;
	}
	
	void Start()
	{
		iAdBannerController.instance.addEventListener("interstitial_ad_did_load",OnInterstisialsLoaded);
		iAdBannerController.instance.addEventListener("interstitial_ad_action_did_finish",OnInterstisialsFinish);
	}
	
	public void AD_Post()
	{
		AD_Del();
		iAdBannerController.instance.StartInterstitialAd();
	}

	public void AD_Top()
	{
		AD_Del();
		banner1 = iAdBannerController.instance.CreateAdBanner(TextAnchor.UpperCenter);
	}
	
	public void AD_Bot()
	{
		AD_Del();
		banner1 = iAdBannerController.instance.CreateAdBanner(TextAnchor.LowerCenter);
	}
	
	public void AD_Del()
	{
		// Only banner1 is checked, because both AD_Top and AD_Bot store their banner in that
		// field.
		if(banner1 != null)
		{
			iAdBannerController.instance.DestroyBanner(banner1.id);
			banner1 = null;
		}
	}
	
	void OnInterstisialsLoaded()
	{
		IsInterstisialsAdReady = true;
	}
	
	void OnInterstisialsFinish()
	{
		IsInterstisialsAdReady = false;
	}
}
