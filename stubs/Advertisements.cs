// Stand-in for Unity Ads (namespace UnityEngine.Advertisements), not the ad service: Show logs the
// interstitial and counts it in shown; no ad is fetched or played.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shown;

        public static void Show()
        {
            shown++;
            Debug.Log("ad shown");
        }
    }
}
