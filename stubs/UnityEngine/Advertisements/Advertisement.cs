// Stand-in for Unity Ads' Advertisement (UnityEngine.Advertisements): there is no ad service
// here, so no ad is ever ready; only a test's own call may set one ready.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool ready;

        public static bool IsReady()
        {
            return ready;
        }
    }
}
