// Stand-ins for the Audience Network (Facebook ads) sample scene components (no network is
// reached): an interstitial shows only once loaded, and each keeps what it was asked to show.
using UnityEngine;

public class InterstitialAdTest : MonoBehaviour
{
    bool loaded;
    // (host)
    public int shown;

    public void LoadInterstitial()
    {
        loaded = true;
    }

    public void ShowInterstitial()
    {
        if (loaded)
        {
            loaded = false;
            shown++;
        }
    }
}

public class AdViewTest : MonoBehaviour
{
    // (host)
    public bool bannerShown;
    public int positionChanges;

    public void ShowBannerFb()
    {
        bannerShown = true;
    }

    public void ChangePosition()
    {
        positionChanges++;
    }

    public void OnDestroy()
    {
        bannerShown = false;
    }
}
