// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; ready once initialised with a game id, and it prints a line for each ad shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static int initialized, shown;
		public static bool isSupported { get { return true; } }
		public static void Initialize(string gameId) { Advertisement.gameId = gameId; initialized++; }
		public static bool IsReady() { return !string.IsNullOrEmpty(gameId); }
		public static void Show() { shown++; Console.WriteLine("Unity ad shown"); }
	}
}
