// Stand-in for the Google Mobile Ads plug-in's native client (not the plug-in's code): there is no
// ad network here. The client answers each load through its listener as loaded and keeps whether
// the ad is shown or destroyed.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    internal static class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new StandInAdClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            return new StandInAdClient(listener);
        }
    }

    internal class StandInAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        internal string adUnitId;
        internal AdSize size;
        internal AdPosition position;
        internal bool loaded, shown, destroyed;

        internal StandInAdClient(IAdListener listener) { this.listener = listener; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            size = adSize;
            this.position = position;
        }

        public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded() { return loaded; }

        public void ShowBannerView() { shown = true; }

        public void HideBannerView() { shown = false; }

        public void DestroyBannerView() { destroyed = true; }

        public void ShowInterstitial() { shown = true; }

        public void DestroyInterstitial() { destroyed = true; }
    }
}
