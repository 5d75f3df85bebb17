// Stand-in for the StartApp ad service: it shows no ad, and only writes that one was asked for.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowStartApp()
    {
        Debug.Log("AdsManager: a StartApp interstitial ad was asked for");
    }
}
