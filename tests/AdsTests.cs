/*
 * Checks the ad manager through a played run. The first frame of level 0 sets up the banner, the
 * interstitial, Unity Ads and Chartboost, and reloading level 0 must not set any of them up again.
 * The static show, hide and store-link calls are then checked against the counters the ad classes
 * keep. Those counters are static, so each test reads them first and compares by difference.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
	[Theory]
	[InlineData(AMPosition.Top, GameType.Game2D, AdPosition.Top, true)]
	[InlineData(AMPosition.Bottom, GameType.Game3D, AdPosition.Bottom, false)]
	public void level_0_starts_the_ads_once_a_run(AMPosition position, GameType genre, AdPosition placed, bool childDirected)
	{
		Play.start();
		TsAdsManager ads = Play.get<TsAdsManager>("TsAdsManager");
		ads.BannerPosition = position;
		ads.GameGenre = genre;
		// Both counters are read before the first frame so the later checks hold whatever earlier
		// tests left in them.
		int initialized = Advertisement.initialized, cached = Chartboost.cached;
		Engine.frame();
		BannerView banner = TsAdsManager.banner;
		Assert.Equal(placed, banner.position);
		Assert.True(banner.shown);
		Assert.Equal(childDirected, banner.request.childDirected);
		Assert.Equal(childDirected, TsAdsManager.interstitial.request.childDirected);
		Assert.True(TsAdsManager.interstitial.loaded);
		Assert.Equal("0000003", Advertisement.gameId);
		Assert.Equal(initialized + 1, Advertisement.initialized);
		Assert.Equal(cached + 1, Chartboost.cached);

		// Reloading level 0 in the same run must keep the same banner object and start neither
		// library a second time.
		Host.load(0);
		Engine.frame();
		Assert.Same(banner, TsAdsManager.banner);
		Assert.Equal(initialized + 1, Advertisement.initialized);
		Assert.Equal(cached + 1, Chartboost.cached);
	}

	[Fact]
	public void ads_show_as_the_scenes_ask()
	{
		Play.start();
		Engine.frame();
		int unity = Advertisement.shown, admob = InterstitialAd.shown, chartboost = Chartboost.shown;
		TsAdsManager.ShowUnityAd();
		Assert.Equal(unity + 1, Advertisement.shown);
		Assert.Equal(admob, InterstitialAd.shown);

		// With no Unity ad ready, the AdMob interstitial, loaded again after each show.
		Advertisement.gameId = null;
		TsAdsManager.ShowUnityAd();
		TsAdsManager.ShowUnityAd();
		Assert.Equal(unity + 1, Advertisement.shown);
		Assert.Equal(admob + 2, InterstitialAd.shown);

		TsAdsManager.ShowChartboost();
		Assert.Equal(chartboost + 1, Chartboost.shown);
		TsAdsManager.HideAdmob();
		Assert.False(TsAdsManager.banner.shown);
		TsAdsManager.VisibleAdmob();
		Assert.True(TsAdsManager.banner.shown);
	}

	[Theory]
	[InlineData(AccountName.JalvaNex, "market://search?q=pub:JalvaNex")]
	[InlineData(AccountName.BrataLio, "market://search?q=pub:Top 3D Gamers")]
	public void store_links_open_unless_the_exit_dialog_is_up(AccountName account, string search)
	{
		Play.start();
		Play.get<TsAdsManager>("TsAdsManager").GameAccount = account;
		Engine.frame();
		TsAdsManager.RateUs();
		TsAdsManager.LoadMoreFun();
		// Rating opens the game's details page, while the second link is a publisher search chosen
		// by the account set before the first frame.
		Assert.Equal(new[] { "market://details?id=com.example.game", search }, Application.opened);

		// While the exit dialog is flagged, neither call may open a link. The finally clears the
		// flag on the shared GameManager instance so later tests start without it.
		GameManager.Instance.b_ExitDialogEnable = true;
		try
		{
			TsAdsManager.RateUs();
			TsAdsManager.LoadMoreFun();
		}
		finally { GameManager.Instance.b_ExitDialogEnable = false; }
		Assert.Equal(2, Application.opened.Count);
	}
}
