// Stand-in for the Chartboost SDK: no network; it counts what it is asked and prints a line for each interstitial shown.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
		public override string ToString() { return "Default"; }
	}

	public static class Chartboost
	{
		public static int cached, shown;
		public static void cacheInterstitial(CBLocation location) { cached++; }
		public static void showInterstitial(CBLocation location) { shown++; Console.WriteLine("Chartboost interstitial shown at " + location); }
	}
}
