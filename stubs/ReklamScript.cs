// Stand-in for the game's ad script: there is no ad network here, so it only logs.
using UnityEngine;

public class ReklamScript
{
    public static void InsterstitialGoster() => Debug.Log("Interstitial shown");
}
