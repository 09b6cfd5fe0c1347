// Stand-in for the Google Mobile Ads SDK: no network; each ad keeps what it was asked and prints a line when it is shown.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			bool childDirected;
			public Builder TagForChildDirectedTreatment(bool value) { childDirected = value; return this; }
			public AdRequest Build() { return new AdRequest { childDirected = childDirected }; }
		}
	}

	public class BannerView
	{
		public readonly AdPosition position;
		public AdRequest request;
		public bool shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }
		public void LoadAd(AdRequest request) { this.request = request; }
		public void Show() { shown = true; Console.WriteLine("AdMob banner shown at the " + position); }
		public void Hide() { shown = false; }
	}

	public class InterstitialAd
	{
		// Interstitials shown in this run, of every InterstitialAd.
		public static int shown;
		public AdRequest request;
		public bool loaded;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { this.request = request; loaded = true; }

		// A loaded interstitial shows once; then it needs loading again.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			shown++;
			Console.WriteLine("AdMob interstitial shown");
		}
	}
}
