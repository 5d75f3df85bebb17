// Stand-in for the phone's share sheet: it shares nothing, and only writes what it was handed.
using UnityEngine;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url)
    {
        Debug.Log("SocialNetworks.ShareURL: " + text + " " + url);
    }
}
