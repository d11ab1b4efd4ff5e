// Stand-in for the AdMob ad service: it shows no ad, and each request prints the ad asked for.
using System;

public class AdmobScript {
	public void RequestBanner () => Console.WriteLine ("ad: banner");
	public void RequestInterstitial () => Console.WriteLine ("ad: interstitial");
}
