// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), with no network: ads "load" at
// once, showing one prints it, and a full-screen ad is closed at once as its viewer would close it.
// The enums and interfaces under src/GoogleMobileAds are compiled with it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        /// <summary>How many banners are on the screen now.</summary>
        public static int ekrandakiSayisi;
        bool gosteriliyor;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Console.WriteLine("[Ad] banner shown");
            if (!gosteriliyor)
            {
                gosteriliyor = true;
                ekrandakiSayisi++;
            }
        }

        public void Hide()
        {
            if (gosteriliyor)
            {
                gosteriliyor = false;
                ekrandakiSayisi--;
            }
        }
    }

    public class InterstitialAd
    {
        public static int gosterilenSayisi;
        bool yuklendi;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => yuklendi = true;

        public bool IsLoaded() => yuklendi;

        public void Show()
        {
            gosterilenSayisi++;
            Console.WriteLine("[Ad] full-screen ad shown, then closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => yuklendi = false;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
