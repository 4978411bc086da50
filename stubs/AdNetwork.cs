// Stand-in for the ad networks: each call prints one line; nothing is shown or paid for.
using System;

public static class AdNetwork {

	public static void loadAdNetwork()
	{
		Console.WriteLine("ad: load");
	}

	public static void showChartboost()
	{
		Console.WriteLine("ad: chartboost");
	}

	public static void showAdMobInterstitial()
	{
		Console.WriteLine("ad: admob interstitial");
	}
}
