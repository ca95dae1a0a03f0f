// Stand-in for UnityEngine.Advertisements.Advertisement: the ad service is not rebuilt; no ad is
// ever loaded here, so IsReady answers false.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            return false;
        }

        public static void Show(string placementId)
        {
            Engine.Log("ad: " + placementId);
        }
    }
}
