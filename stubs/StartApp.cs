// Stand-in for the StartApp ad SDK: not the SDK. No ad network is here, so no ad loads and no
// back press is handled.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() => UnityEngine.Debug.Log("StartApp: no ad network here, no ad loaded");
        public static bool onBackPressed(string gameObjectName) => false;
    }
}
