// A plain stand-in for the Google Mobile Ad and iAd plug-ins: it shows no ads and prints what is asked of it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDispatcher
{
	Dictionary<string, Action> listeners = new Dictionary<string, Action>();

	public void addEventListener(string eventName, Action handler)
	{
		listeners[eventName] = listeners.GetValueOrDefault(eventName) + handler;
	}

	public void dispatch(string eventName)
	{
		Console.WriteLine(eventName);
		listeners.GetValueOrDefault(eventName)?.Invoke();
	}
}

public enum GADBannerSize { BANNER, SMART_BANNER }

public enum GoogleGenger { Unknown }

public class GoogleMobileAdBanner
{
	public int id;
	public TextAnchor anchor;
	public GADBannerSize size;
	public int refreshes;

	public void Refresh()
	{
		refreshes++;
		Console.WriteLine("AdMob banner " + id + " refreshed");
	}
}

public class AndroidAdMobController : EventDispatcher
{
	public static AndroidAdMobController instance = new AndroidAdMobController();
	public Dictionary<int, GoogleMobileAdBanner> banners = new Dictionary<int, GoogleMobileAdBanner>();
	int lastId = 0;

	public void Init(string adUnitId)
	{
		Console.WriteLine("AdMob banner unit " + adUnitId);
	}

	public void SetInterstisialsUnitID(string adUnitId)
	{
		Console.WriteLine("AdMob interstitial unit " + adUnitId);
	}

	public void SetGender(GoogleGenger gender)
	{
		Console.WriteLine("AdMob gender " + gender);
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner { id = ++lastId, anchor = anchor, size = size };
		banners[banner.id] = banner;
		Console.WriteLine("AdMob banner " + banner.id + " " + size + " at " + anchor);
		return banner;
	}

	public void DestroyBanner(int id)
	{
		banners.Remove(id);
		Console.WriteLine("AdMob banner " + id + " destroyed");
	}

	public void StartInterstitialAd()
	{
		// Fires loaded and opened at once, in that order, with no ad shown; the real plug-in loads
		// asynchronously first.
		dispatch("on_interstitial_ad_loaded");
		dispatch("on_interstitial_ad_opened");
	}
}

public class iAdBanner
{
	public int id;
	public TextAnchor anchor;
}

public class iAdBannerController : EventDispatcher
{
	public static iAdBannerController instance = new iAdBannerController();
	public Dictionary<int, iAdBanner> banners = new Dictionary<int, iAdBanner>();
	int lastId = 0;

	public iAdBanner CreateAdBanner(TextAnchor anchor)
	{
		iAdBanner banner = new iAdBanner { id = ++lastId, anchor = anchor };
		banners[banner.id] = banner;
		Console.WriteLine("iAd banner " + banner.id + " at " + anchor);
		return banner;
	}

	public void DestroyBanner(int id)
	{
		banners.Remove(id);
		Console.WriteLine("iAd banner " + id + " destroyed");
	}

	public void StartInterstitialAd()
	{
		dispatch("interstitial_ad_did_load");
		dispatch("interstitial_ad_action_did_finish");
	}
}
