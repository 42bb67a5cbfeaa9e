// Stand-in for the Chartboost SDK (no network is reached): caching makes an interstitial ready at
// once, and showing one uses it up and counts it.
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        internal static HashSet<CBLocation> cached = new HashSet<CBLocation>();
        // (host)
        public static int shown;

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location))
                shown++;
        }
    }
}
