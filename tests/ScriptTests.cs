/*
 * Drives the scripts directly or through SendMessage and checks their effects on shared static
 * state: the two controllers' banner dictionaries, Application.loadedLevelName, and each ad
 * script's private IsInterstisialsAdReady field. Because that state outlives a test, the asserts
 * that a dictionary ends empty pass only if no earlier test left a banner behind.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// One class, so that the tests of the static stand-ins run one after another.
public class ScriptTests
{
	/// <summary>
	/// Reads the private field by name through reflection; a script without that field makes
	/// GetField return null, so the call throws instead of failing an assert.
	/// </summary>
	static bool Ready(MonoBehaviour script)
	{
		return (bool)script.GetType().GetField("IsInterstisialsAdReady", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);
	}

	[Fact]
	public void TimerLoadsItsSceneAfterTheDelayAndFastGoAtOnce()
	{
		TimetoGotoScene timer = new TimetoGotoScene { SceneName = "Level2", Delay = 1 };
		Stopwatch clock = Stopwatch.StartNew();
		timer.SendMessage("Start");
		// The script sets its own delayed load, so this waits up to 10000 ms for the scene; with
		// Delay = 1 second, at least 900 ms must pass.
		Assert.True(SpinWait.SpinUntil(() => Application.loadedLevelName == "Level2", 10000));
		Assert.True(clock.ElapsedMilliseconds >= 900);
		new TimetoGotoScene { SceneName = "Level3" }.FastGo();
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void AndroidGoogleAdMovesRefreshesAndDeletesItsBanners()
	{
		AndroidGoogleAd ad = new AndroidGoogleAd();
		Dictionary<int, GoogleMobileAdBanner> banners = AndroidAdMobController.instance.banners;
		ad.AD_Refresh();
		ad.AD_Del();
		// Each move is made twice; the final Assert.Empty only holds if a repeated AD_Top or
		// AD_Bot leaves no extra banner in the controller.
		ad.AD_Top();
		ad.AD_Top();
		Assert.Equal(TextAnchor.UpperCenter, ad.banner1.anchor);
		Assert.Equal(GADBannerSize.BANNER, ad.banner1.size);
		int top = ad.banner1.id;
		ad.AD_Bot();
		ad.AD_Bot();
		Assert.DoesNotContain(top, banners.Keys);
		Assert.Null(ad.banner1);
		Assert.Equal(TextAnchor.LowerLeft, ad.banner2.anchor);
		Assert.Equal(GADBannerSize.SMART_BANNER, ad.banner2.size);
		int refreshes = ad.banner2.refreshes;
		ad.AD_Refresh();
		Assert.Equal(refreshes + 1, ad.banner2.refreshes);
		ad.AD_Del();
		Assert.Empty(banners);
	}

	[Fact]
	public void AndroidGoogleAdIsReadyFromLoadToOpenAndPostDropsTheBanner()
	{
		AndroidGoogleAd ad = new AndroidGoogleAd();
		ad.SendMessage("Start");
		AndroidAdMobController.instance.dispatch("on_interstitial_ad_loaded");
		ad.AD_Top();
		Assert.True(Ready(ad));
		ad.AD_Post();
		Assert.Empty(AndroidAdMobController.instance.banners);
		Assert.False(Ready(ad));
	}

	[Fact]
	public void IAdKeepsOneBanner()
	{
		iAd ad = new iAd();
		ad.AD_Top();
		ad.AD_Bot();
		// Assert.Single checks that AD_Bot replaced the top banner rather than adding a second,
		// and returns that entry.
		Assert.Equal(TextAnchor.LowerCenter, Assert.Single(iAdBannerController.instance.banners).Value.anchor);
		ad.AD_Del();
		Assert.Empty(iAdBannerController.instance.banners);
	}

	[Fact]
	public void IAdIsReadyFromLoadToFinishAndPostDropsTheBanner()
	{
		iAd ad = new iAd();
		ad.SendMessage("Start");
		ad.AD_Top();
		iAdBannerController.instance.dispatch("interstitial_ad_did_load");
		Assert.True(Ready(ad));
		ad.AD_Post();
		Assert.Empty(iAdBannerController.instance.banners);
		Assert.False(Ready(ad));
	}
}
