// Stand-in for the Chartboost ad SDK, an ad service that is not rebuilt: it prints what it was asked
// to show.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public class Chartboost
	{
		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine("Chartboost showInterstitial");
		}

		public static void showMoreApps (CBLocation location)
		{
			Console.WriteLine("Chartboost showMoreApps");
		}
	}
}
