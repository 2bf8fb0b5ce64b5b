// Stand-in for the game's ads handler (an AdMob interstitial and Chartboost), which is not rebuilt:
// it reaches no network and prints what it does. An interstitial is shown only when one was
// loaded before, and showing it uses it up.
using System;

public class AdsHandler
{
	bool interstitialLoaded;

	public static AdsHandler Instance { get; } = new AdsHandler ();

	public void InitializeAdmobInterstitial ()
	{
		interstitialLoaded = true;
		Console.WriteLine ("ad: interstitial loaded");
	}

	public void ShowAdmobInterstitial ()
	{
		Console.WriteLine (interstitialLoaded ? "ad: interstitial shown" : "ad: no interstitial loaded, none shown");
		interstitialLoaded = false;
	}

	public void ShowChartboost ()
	{
		Console.WriteLine ("ad: Chartboost shown");
	}
}
