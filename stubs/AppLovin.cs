// Stand-in for the AppLovin ad SDK, an ad service that is not rebuilt: each call prints what it was
// asked to do.
using System;

public static class AppLovin
{
	public static void SetSdkKey (string key)
	{
		Console.WriteLine("AppLovin SetSdkKey " + key);
	}

	public static void InitializeSdk ()
	{
		Console.WriteLine("AppLovin InitializeSdk");
	}

	public static void LoadRewardedInterstitial ()
	{
		Console.WriteLine("AppLovin LoadRewardedInterstitial");
	}

	public static void ShowRewardedInterstitial ()
	{
		Console.WriteLine("AppLovin ShowRewardedInterstitial");
	}

	public static void ShowInterstitial ()
	{
		Console.WriteLine("AppLovin ShowInterstitial");
	}

	public static void SetUnityAdListener (string gameObjectName)
	{
		Console.WriteLine("AppLovin SetUnityAdListener " + gameObjectName);
	}
}
