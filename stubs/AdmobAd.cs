// Stand-in for the AdMob ad plugin: shows no ads, prints what it is asked.
using System;

public class AdmobAd
{
    static AdmobAd instance;

    public static AdmobAd Instance()
    {
        if (instance == null)
        {
            instance = new AdmobAd();
        }
        return instance;
    }

    public void LoadInterstitialAd(bool value)
    {
        Console.WriteLine("Admob: interstitial ad loaded");
    }

    public void ShowInterstitialAd()
    {
        Console.WriteLine("Admob: interstitial ad shown");
    }
}
