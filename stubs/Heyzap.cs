// Stand-in for the Heyzap ads SDK: no ads are served; it keeps what a fetch made available and prints what
// a player would see.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static string publisherId;

		public static void start(string publisherId, int options)
		{
			HeyzapAds.publisherId = publisherId;
			Console.WriteLine("[Heyzap] started with id " + publisherId);
		}
	}

	public static class HZInterstitialAd
	{
		public static bool available;

		public static void fetch()
		{
			available = true;
			Console.WriteLine("[Heyzap] interstitial fetched");
		}

		public static bool isAvailable() => available;

		public static void show()
		{
			if (available)
				Console.WriteLine("[Heyzap] interstitial shows");
			available = false;
		}
	}

	public static class HZIncentivizedAd
	{
		public static bool available;

		public static void fetch() => Fetch();

		public static void Fetch()
		{
			available = true;
			Console.WriteLine("[Heyzap] rewarded ad fetched");
		}

		public static bool IsAvailable() => available;

		public static void Show()
		{
			if (available)
				Console.WriteLine("[Heyzap] rewarded ad shows");
			available = false;
		}
	}

	public static class HZBannerAd
	{
		public static string position;

		public static void show(string position)
		{
			HZBannerAd.position = position;
			Console.WriteLine("[Heyzap] banner shows at the " + position);
		}

		public static void hide()
		{
			position = null;
			Console.WriteLine("[Heyzap] banner hidden");
		}
	}
}
