// Stand-in for the Unity Ads SDK (no network is reached): a video is ready only when the host or a
// test says so, and Show counts what it shows.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // (host)
        public static bool videoReady;
        public static int shown;

        public static bool IsReady()
        {
            return videoReady;
        }

        public static void Show()
        {
            if (videoReady)
            {
                videoReady = false;
                shown++;
            }
        }
    }
}
