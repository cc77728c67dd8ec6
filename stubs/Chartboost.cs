// Stand-in for the Chartboost SDK (ChartboostSDK): no ads are served; it keeps the locations whose
// more-apps page is cached and prints what a player would see.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() => name;
	}

	public static class Chartboost
	{
		public static readonly HashSet<CBLocation> cachedMoreApps = new HashSet<CBLocation>();

		public static void cacheMoreApps(CBLocation location)
		{
			cachedMoreApps.Add(location);
			Console.WriteLine("[Chartboost] more apps cached for " + location);
		}

		public static void showMoreApps(CBLocation location) => Console.WriteLine("[Chartboost] more apps shown for " + location);
	}
}
