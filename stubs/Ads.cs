// Stand-ins for the game's ad managers (AdMob through AdManager, Heyzap through HeyZapAdscCall):
// no ad service is reached and no ad is shown; each request is counted and logged in one line.
using System;

public class AdManager
{
    public static readonly AdManager Instance = new AdManager();
    public int interstitialRequests;

    public void ShowAdMobInterstitial()
    {
        interstitialRequests++;
        Console.WriteLine("ad stand-in: AdMob interstitial requested, none shown");
    }
}

public class HeyZapAdscCall
{
    public static readonly HeyZapAdscCall Instance = new HeyZapAdscCall();
    public int interstitialRequests;

    public void ShowHeyzapInterstitialAd()
    {
        interstitialRequests++;
        Console.WriteLine("ad stand-in: Heyzap interstitial requested, none shown");
    }
}
