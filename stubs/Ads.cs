// Stand-in for the AdMob plug-in's Ads object: an interstitial asked for is logged; no ad is shown.
using UnityEngine;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly()
    {
        Debug.Log("Ads: interstitial asked for (none shown)");
    }
}
