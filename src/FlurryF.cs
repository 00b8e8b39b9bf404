/*
 * Starts a Flurry analytics session through the Prime31 plugin whenever Flurry_Init is called.
 */
using UnityEngine;

public class FlurryF : MonoBehaviour
{
    public static Prime31.FlurryAnalytics FlurryAccess;

    public static void Flurry_Init ()
    {
        Prime31.FlurryAnalytics.startSession("YOUR_FLURRY_API_KEY", false);
    }
}
