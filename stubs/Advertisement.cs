// Stand-in for the Unity Ads SDK (no network is reached): a video is ready only when the host or a
// test says so, and showing it uses it up.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // (host)
        public static bool videoReady;

        public static bool IsReady()
        {
            return videoReady;
        }

        public static void Show()
        {
            videoReady = false;
        }
    }
}
